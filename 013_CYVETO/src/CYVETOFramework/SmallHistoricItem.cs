/*
 * Holds one recorded change of an object and writes it as a single insert through the data
 * provider. The constructor stamps a fresh Guid ID and the local time, and callers fill in the
 * object ID, property and values. ServerSave maps the properties to named provider parameters,
 * turning both values into text. It passes the item itself as ObjektProSQL so the provider can
 * read its IDirectSQL members.
 */
using System;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.Ows.V2.Kernel.HistoryComponents;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Jedna zmena objektu v historii: vlastnost, stara a nova hodnota, poradove cislo zmeny. Uklada se
    /// do SQL objektu [objekt]HistoryMDA (tabulka [objekt]Historie), nebo procedurou dsp_cHistoryGeneral_insert.
    /// </summary>
    [Serializable]
    public class SmallHistoricItem : IDirectSQL, ISmallHistoricItem
    {
        private readonly string sqlObjectName;

        public SmallHistoricItem(DBGuid sId, string sqlObjectName)
        {
            this.SessionId = sId;
            this.sqlObjectName = sqlObjectName;
            this.ID = Guid.NewGuid().ToString();
            // DateTime.Now gives the local time at construction, not at save.
            this.Cas = DateTime.Now;
        }

        public DBGuid SessionId { get; set; }
        public string ID { get; set; }
        public string IDObjektu { get; set; }
        /// <summary>
        /// Nazev tabulky objektu, ke kteremu zmena patri (napr. isp_eProjekt).
        /// </summary>
        public string TableName { get; set; }
        public string Property { get; set; }
        public object StaraHodnota { get; set; }
        public object NovaHodnota { get; set; }
        public int PoradoveCisloZmeny { get; set; }
        public DateTime Cas { get; set; }
        public DBGuid IDUzivatel { get; set; }
        public DBGuid CUzivatel_id_zastupovany { get; set; }
        public string LoginZastupovanyUzivatel { get; set; }
        public int LastVersion { get; set; }

        public string SQLObjectName
        {
            get { return this.sqlObjectName; }
        }

        /// <summary>
        /// Polozky [objekt]HistoryMDA sestavuje provider primo (insert do [objekt]Historie).
        /// </summary>
        public bool UkladatPrimoPresSQL
        {
            get { return true; }
        }

        /// <summary>
        /// KompletniDotaz, InsertValuesSQL and OnlySelectColumns all return null, so the item
        /// supplies no query, value map or column list of its own.
        /// </summary>
        public string KompletniDotaz
        {
            get { return null; }
        }

        public System.Collections.Generic.Dictionary<string, string> InsertValuesSQL
        {
            get { return null; }
        }

        public System.Collections.Generic.List<string> OnlySelectColumns
        {
            get { return null; }
        }

        /// <summary>
        /// Zapise zmenu (insert) v ramci transakce relace, pokud je otevrena. Hodnoty se ukladaji jako text.
        /// </summary>
        public void ServerSave()
        {
            // The user is looked up from the session only when none was set and a session exists.
            // Otherwise the parameter keeps whatever IDUzivatel already holds.
            if (this.IDUzivatel.IsNull && !this.SessionId.IsNull)
                this.IDUzivatel = ServerSession.GetUserID(this.SessionId, false);

            CYVETODataProviderParameters parms = new CYVETODataProviderParameters();
            parms["idObjektu"] = this.IDObjektu;
            parms["staraHodnota"] = text(this.StaraHodnota);
            parms["novaHodnota"] = text(this.NovaHodnota);
            parms["poradoveCisloZmeny"] = this.PoradoveCisloZmeny;
            parms["property"] = this.Property;
            parms["cas"] = this.Cas;
            // Login is always written as database null. Only the substitute user's login and ID
            // come from properties, and a null login becomes DBNull.
            parms["login"] = DBNull.Value;
            parms["idUzivatel"] = this.IDUzivatel;
            parms["loginZastupovanyUzivatel"] = (object)this.LoginZastupovanyUzivatel ?? DBNull.Value;
            parms["cUzivatel_id_zastupovany"] = this.CUzivatel_id_zastupovany;
            parms["lastVersion"] = this.LastVersion;
            // tableName is sent only when it is set; otherwise the parameter is left out entirely
            // instead of being sent as null.
            if (!string.IsNullOrEmpty(this.TableName))
                parms["tableName"] = this.TableName;
            parms.ObjektProSQL = this;

            // The insert targets the history SQL object given at construction and carries this
            // item's own ID. It runs as ExecuteNonQuery, so nothing is read back.
            CYVETODataProviderRequestParams request = vytvorRequest(this.SQLObjectName, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert, this.SessionId, this.ID, null, parms);
            proved(this.SessionId, request, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery);
        }

        private static object text(object hodnota)
        {
            // Null values and null-valued IAvDataType become DBNull. Any other value is stored as
            // its ToString text, so an int 42 is stored as "42".
            if (hodnota == null)
                return DBNull.Value;
            IAvDataType db = hodnota as IAvDataType;
            if (db != null && db.IsNull)
                return DBNull.Value;
            return hodnota.ToString();
        }
    }
}
