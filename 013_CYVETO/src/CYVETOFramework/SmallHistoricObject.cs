/*
 * Records field-level history for a business object around its save and delete. Before a row is
 * saved, PredUlozenimRadku compares original and current column values and builds one item per
 * changed column, or one summary item for a new row. It stamps them with a shared sequence number
 * and keeps them in pripravenaHistorie. PoUlozeniRadku then writes and clears them, so the two
 * hooks must run in that order. Deletion snapshots the stored row as text, deletes it, and then
 * writes that snapshot.
 */
using System;
using System.Data;
using System.Text;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Business objekt s historii zmen: kazde ulozeni zapise v teze transakci zmenene sloupce (stara a
    /// nova hodnota) pod jednim novym poradovym cislem zmeny do SQLObjectNameOfHistory; smazani zapise
    /// obsah mazaneho zaznamu.
    /// </summary>
    [Serializable]
    public abstract class SmallHistoricObject : SmallBaseObject
    {
        /// <summary>
        /// Marked NonSerialized, so pending history is not carried along when the object is
        /// serialized. It lives only between the two save hooks.
        /// </summary>
        [NonSerialized]
        private SmallHistoricItemCollection pripravenaHistorie;

        protected SmallHistoricObject()
        {
        }

        public SmallHistoricObject(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// SQL objekt historie ([prefix][SQLObjectName]HistoryMDA, data v tabulce ...Historie).
        /// </summary>
        public virtual string SQLObjectNameOfHistory
        {
            get { return this.is_SQLTablePrefix + this.SQLObjectName + "HistoryMDA"; }
        }

        public string SQLObjectNameForHistory
        {
            get { return this.SQLObjectNameOfHistory; }
        }

        /// <summary>
        /// Posledni moznost upravit nebo odebrat zmeny pred jejich zapisem do historie.
        /// </summary>
        public virtual void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
        {
        }

        /// <summary>
        /// Nova polozka historie tohoto objektu (ID objektu, tabulka, uzivatel relace).
        /// </summary>
        public SmallHistoricItem CreateNewHistoricItem()
        {
            SmallHistoricItem item = new SmallHistoricItem(this.SessionId, this.SQLObjectNameOfHistory);
            item.IDObjektu = this.ID;
            item.TableName = this.is_SQLTablePrefix + this.SQLObjectName;
            item.LastVersion = this.LastVersion;
            return item;
        }

        protected override void PredUlozenimRadku(DataRow radek, bool novy)
        {
            SmallHistoricItemCollection historie = new SmallHistoricItemCollection();
            // A new row always starts at 1. Otherwise the number is the last stored number plus
            // one, so 4 gives 5, and every item of this save shares it.
            int poradoveCislo = novy ? 1 : SmallHistoricObjectUtils.GetPosledniZmena(this) + 1;
            if (novy)
            {
                SmallHistoricItem item = this.CreateNewHistoricItem();
                item.Property = "Nový záznam";
                item.NovaHodnota = textRadku(radek, DataRowVersion.Current);
                historie.AddItem(item);
            }
            else
            {
                foreach (DataColumn sloupec in radek.Table.Columns)
                {
                    // Read-only columns and lastVersion are never recorded.
                    if (sloupec.ReadOnly || string.Equals(sloupec.ColumnName, "lastVersion", StringComparison.OrdinalIgnoreCase))
                        continue;
                    // Without an Original version, the old value counts as DBNull.
                    object stara = radek.HasVersion(DataRowVersion.Original) ? radek[sloupec, DataRowVersion.Original] : DBNull.Value;
                    object nova = radek[sloupec, DataRowVersion.Current];
                    // Values are also compared as text, so int 1 and string "1" count as equal.
                    // DBNull and an empty string both convert to empty text, so that change
                    // records nothing.
                    if (Equals(stara, nova) || Convert.ToString(stara) == Convert.ToString(nova))
                        continue;
                    SmallHistoricItem item = this.CreateNewHistoricItem();
                    item.Property = sloupec.ColumnName;
                    item.StaraHodnota = stara == DBNull.Value ? null : stara;
                    item.NovaHodnota = nova == DBNull.Value ? null : nova;
                    historie.AddItem(item);
                }
            }
            // After building, every item, including the ones from CreateNewHistoricItem, is set to
            // the current ID and the shared number.
            foreach (SmallHistoricItem item in historie.Items)
            {
                item.IDObjektu = this.ID;
                item.PoradoveCisloZmeny = poradoveCislo;
            }
            // nezměněný řádek nemá co upravit (cProjekt.UpravHistoryPredSave čte první položku)
            if (historie.Items.Count > 0)
                this.UpravHistoryPredSave(ref historie);
            // Stored even when empty; an empty collection later writes nothing.
            this.pripravenaHistorie = historie;
        }

        protected override void PoUlozeniRadku(DataRow radek, bool novy)
        {
            SmallHistoricItemCollection historie = this.pripravenaHistorie;
            // Cleared before writing, so a second call without a new PredUlozenimRadku writes
            // nothing. A failing ServerSave also leaves nothing behind to be written again.
            this.pripravenaHistorie = null;
            if (historie == null)
                return;
            foreach (SmallHistoricItem item in historie.Items)
                item.ServerSave();
        }

        /// <summary>
        /// Zapise do historie obsah mazaneho zaznamu a zaznam smaze.
        /// </summary>
        public override void ServerDelete(string guid)
        {
            this.ID = guid;
            SmallHistoricItem item = this.CreateNewHistoricItem();
            item.Property = "Smazání záznamu";
            // GetRowString reads the stored row from the database, so it must run before
            // ServerHardDelete removes that row.
            item.StaraHodnota = this.GetRowString();
            item.PoradoveCisloZmeny = SmallHistoricObjectUtils.GetPosledniZmena(this) + 1;
            SmallHistoricItemCollection historie = new SmallHistoricItemCollection();
            historie.AddItem(item);
            this.UpravHistoryPredSave(ref historie);

            this.ServerHardDelete(guid);
            foreach (SmallHistoricItem polozka in historie.Items)
                polozka.ServerSave();
        }

        /// <summary>
        /// Obsah zaznamu z databaze jako text "sloupec: hodnota; ..." (pro historii mazani).
        /// </summary>
        public virtual string GetRowString()
        {
            DataSet ds = this.LoadDataset(this.ID);
            // A missing record yields an empty string instead of an error.
            if (ds.Tables[0].Rows.Count == 0)
                return string.Empty;
            return textRadku(ds.Tables[0].Rows[0], DataRowVersion.Current);
        }

        private static string textRadku(DataRow radek, DataRowVersion verze)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataColumn sloupec in radek.Table.Columns)
            {
                object hodnota = radek[sloupec, verze];
                // Null columns and lastVersion are skipped, and the output looks like "name: A;
                // count: 3".
                if (hodnota == DBNull.Value || string.Equals(sloupec.ColumnName, "lastVersion", StringComparison.OrdinalIgnoreCase))
                    continue;
                if (sb.Length > 0)
                    sb.Append("; ");
                sb.Append(sloupec.ColumnName).Append(": ").Append(hodnota);
            }
            return sb.ToString();
        }
    }
}
