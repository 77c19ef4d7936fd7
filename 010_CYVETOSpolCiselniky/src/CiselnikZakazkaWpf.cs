/*
 * Provides a picker over cCiselnikZakazka keyed by id and showing kodZakazky, which a branch
 * picker can narrow and which lists each kodZakazky only once. After the data loads, the handler
 * adds an int column kodCiselniku, flags the first row of each code with 1, caches the table and
 * applies the default filter. When its own key changes, it calls PrenactiSe on every control in
 * CiselnikyKPrenacteni. When a branch picker calls PrenactiSe on it, it stores that branch's id
 * and predecessor list, rebuilds the filter through VratRowFilter and recomputes the flags. The
 * fields pobocka_id, predchudci and rowFilter carry this state between those calls.
 */
using System;
using System.Data;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikZakazkaWpf")]
    public class CiselnikZakazkaWpf : CYVETOCiselnik, IZavisleCiselniky
    {
        /// <summary>
        /// Controls told to reload through PrenactiSe whenever this control's key changes; set
        /// through CiselnikyKPrenacteni.
        /// </summary>
        IZavisleCiselniky[] ciselnikyKPrenacteni = null;
        /// <summary>
        /// Id of the branch last chosen in a branch picker. Null means no branch, and VratRowFilter
        /// then falls back to kodCiselniku = '1'.
        /// </summary>
        string pobocka_id = null;
        /// <summary>
        /// Comma-separated text from the branch row's predchudce column; each item is ORed into the
        /// filter as another cPobocka_id test.
        /// </summary>
        string predchudci = null;
        /// <summary>
        /// Filter saved by NastavKod1 or set in the load handler, and reapplied by
        /// OdfiltrujDuplicity after it recomputes the flags.
        /// </summary>
        string rowFilter = "";

        /// <summary>
        /// Both constructors end in nastav, so the fields, columns and load handler are set the
        /// same way whichever constructor is used.
        /// </summary>
        public CiselnikZakazkaWpf(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
            nastav();
        }

        public CiselnikZakazkaWpf()
        {
            nastav();
        }

        /// <summary>
        /// Sloupce a zdroj ciselniku, spolecne konstruktorum.
        /// </summary>
        private void nastav()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kodZakazky";
                this.DetailField = "popisZakazky";
                this.IDProCache = "cZakazky";

                // Pridam popup columny.
                AddPopupColumn("kodZakazky", "Kód zakázky", 30);
                AddPopupColumn("popisZakazky", "Popis zakázky", 180);
                AddPopupColumn("kodCiselniku", "Filter", 80);
                AddPopupColumn("kodPartnera", "Kód partnera", 30);
                AddPopupColumn("kodPobocky", "Kód pobočky", 30);
                AddPopupColumn("nazev", "Název partnera", 100);

                this.PopisekVisible = true;
                Init("cCiselnikZakazka");

                // The handler is attached only after Init. If Init throws, the catch below shows
                // the error and the handler is never attached.
                this.CYVETOAfterCiselnikNacten += new Action( CiselnikZakazkaWpf_CYVETOAfterCiselnikNacten );
            }

            catch (Exception e2)
            {
                CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2.Message,
                    "Error",
                    CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK,
                    CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Error);
            }
        }

        protected override void AdjustControls()
        {
            base.AdjustControls();
            // Runs after the base adjustments, so the "Z" prefix is the value left in place
            // afterwards.
            this.SqlTablePrefixForDisplayField = "Z";
        }

        void CiselnikZakazkaWpf_CYVETOAfterCiselnikNacten()
        {
            AvTrace.WriteToTrace("CiselnikZakazka - Begin AfterLoad", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());

            // Freshly loaded data may lack this column. Adding it with default 0 gives every
            // existing row 0, so only rows flagged later count as the first of their code.
            if (!this.DataProCiselnik.Table.Columns.Contains("kodCiselniku"))
            {
                DataColumn dc = new DataColumn("kodCiselniku", typeof(int));
                dc.DefaultValue = 0;
                this.DataProCiselnik.Table.Columns.Add(dc);
            }

            // With this filter, OdfiltrujDuplicity leaves only the rows flagged 1, which is one
            // row per kodZakazky.
            rowFilter = " 1=1  AND kodCiselniku = '1'";
            OdfiltrujDuplicity();

            // Cached after the flags are computed, so the cached table already carries
            // kodCiselniku.
            this.SetCacheNew(this.DataProCiselnik.Table);

            // Replaces the dedup filter with VratRowFilter. With no branch chosen, that filter
            // also ends in kodCiselniku = '1'.
            nastavVychoziFiltr();

            AvTrace.WriteToTrace("CiselnikZakazka - End AfterLoad", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
        }

        private void nastavVychoziFiltr()
        {
            CurrentDataView.RowFilter = VratRowFilter();
        }

        /// <summary>
        /// Zmenil se klic v tomto ciselniku, a to uzivatelem, nebo nastavenim kodu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="newKey"></param>
        private void this_AfterKeyChangeEvent(object sender, string newKey)
        {
            // A disabled control does not propagate. Each dependent gets this control as the
            // source, so it can read its Key and current row.
            if (this.Enabled && ciselnikyKPrenacteni != null)
                foreach (IZavisleCiselniky zavislak in ciselnikyKPrenacteni)
                    zavislak.PrenactiSe(this);
        }

        #region IZavisleCiselniky Members

        /// <summary>
        /// Guards the subscription so repeated assignments never attach the handler twice.
        /// </summary>
        bool uzSemPriradilUdalost = false;

        public IZavisleCiselniky[] CiselnikyKPrenacteni
        {
            set
            {
                this.ciselnikyKPrenacteni = value;

                // Assigning null later leaves the handler attached. It then does nothing, because
                // the handler checks the field for null.
                if (value != null && !uzSemPriradilUdalost)
                {
                    uzSemPriradilUdalost = true;
                    this.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this_AfterKeyChangeEvent);
                }
            }
            get
            {
                return this.ciselnikyKPrenacteni;
            }
        }

        /// <summary>
        /// Reentrancy guard. While it is true, nested PrenactiSe calls return at once, so a chain
        /// of dependents that leads back here cannot recurse. The finally block clears it even if
        /// filtering throws.
        /// </summary>
        bool uzSePrenacitam = false;
        /// <summary>
        /// Metoda, ktera vola od sebe zavisalke.
        /// </summary>
        /// <param name="zavislak"></param>
        public void PrenactiSe(IZavisleCiselniky zavislak)
        {
            // Returns without doing anything while the control is disabled, while a reload is
            // already running, or before any view exists.
            if (!(Enabled && !uzSePrenacitam && this.CurrentDataView != null))
                return;

            uzSePrenacitam = true;

            try
            {
            // Both the WinForms and the WPF branch pickers are accepted. Both branches check
            // that a row is selected.
            if (zavislak is CiselnikPobocka)
            {
                if ((zavislak as CYVETO.WinControls.Custom.AvCiselnik).CurrentDataRow != null)
                {
                    pobocka_id = (zavislak as CYVETO.WinControls.Custom.AvCiselnik).Key;
                    // predchudce is read as text. An empty value later means no OR terms are added
                    // to the filter.
                    predchudci = (zavislak as CYVETO.WinControls.Custom.AvCiselnik).CurrentDataRow["predchudce"].ToString();
                }
                else
                {
                    pobocka_id = null;
                    predchudci = null;
                }
            }

            // WPF číselník 
            if (zavislak is CiselnikPobockaWpf)
            {
                var cPobocka = zavislak as CYVETOCiselnik;

                if (cPobocka.CurrentDataRow != null)
                {
                    pobocka_id = cPobocka.Key;
                    predchudci = cPobocka.CurrentDataRow["predchudce"].ToString();
                }
                else
                {
                    pobocka_id = null;
                    predchudci = null;
                }
            }

            this.CurrentDataView.RowFilter = VratRowFilter();
            // Pokud je vysledek 0, tak filtrovat pouze za kodCiselniku = '1';
            if (
                (zavislak is CiselnikPobockaWpf || zavislak is CiselnikPobocka)
                && this.CurrentDataView.ToTable().Rows.Count == 0)
                this.CurrentDataView.RowFilter = "kodCiselniku = '1'";

            // NastavKod1 saves the filter just set, clears it and recreates kodCiselniku with all
            // zeros. OdfiltrujDuplicity then reflags the first row per code and restores the saved
            // filter. The two must run in this order, because the flags are rebuilt from scratch.
            NastavKod1();
            OdfiltrujDuplicity();

            }
            finally
            {
                uzSePrenacitam = false;
            }
        }

        /// <summary>
        /// Builds on the base filter with AND; the 1=1 term gives the later AND clauses a left
        /// operand. Example: an empty base, pobocka_id "5" and predchudci "3,4" yield " 1=1  AND (
        /// cPobocka_id = '5'  OR cPobocka_id = 3  OR cPobocka_id = 4  )". With pobocka_id null, the
        /// result is " 1=1  AND kodCiselniku = '1'".
        /// </summary>
        public override string VratRowFilter()
        {
            string filterString = base.VratRowFilter();

            if (filterString != "")
                filterString += " AND ";

            filterString += " 1=1 ";
            filterString.Replace(" AND kodCiselniku = '1'", "");

            if (pobocka_id == null)
                filterString += " AND kodCiselniku = '1'";

            if (pobocka_id != null)
            {
                // A null or empty predecessor list leaves only the single cPobocka_id test.
                if (predchudci != null && predchudci != "")
                {
                    filterString += " AND ( cPobocka_id = '" + pobocka_id + "' ";
                    foreach (string predchudce in predchudci.Split(','))
                        filterString += string.Format(" OR cPobocka_id = {0} ", predchudce);
                    filterString += " )";
                }
                else
                    filterString += " AND cPobocka_id = '" + pobocka_id + "' ";
            }

            return filterString;
        }

        #endregion //IZavisleCiselniky Members

        /// <summary>
        /// Recreating the column gives every row kodCiselniku 0 again, so OdfiltrujDuplicity starts
        /// from a clean state. The current filter is saved into rowFilter first, because it is
        /// cleared here and OdfiltrujDuplicity restores it.
        /// </summary>
        private void NastavKod1()
        {
            if (this.CurrentDataView != null)
            {
                rowFilter = this.CurrentDataView.RowFilter;

                if (!this.CurrentDataView.RowFilter.Equals(""))
                    this.CurrentDataView.RowFilter = "";

                if (!this.CurrentDataView.Sort.Equals("kodZakazky"))
                    this.CurrentDataView.Sort = "kodZakazky";

                if (this.CurrentDataView.Table.Columns.Contains("kodCiselniku"))
                    this.CurrentDataView.Table.Columns.Remove("kodCiselniku");
                DataColumn dc = new DataColumn("kodCiselniku", typeof(int));
                dc.DefaultValue = 0;
                this.CurrentDataView.Table.Columns.Add(dc);
            }
        }

        private void OdfiltrujDuplicityPredchudci()
        {
            this.CurrentDataView.Sort = "kodZakazky";
            string predchoziKodZakazky = Guid.NewGuid().ToString();
            foreach (DataRowView row in this.CurrentDataView)
            {
                if (predchoziKodZakazky != row["kodZakazky"].ToString())
                    row["kodCiselniku"] = 1;
                predchoziKodZakazky = row["kodZakazky"].ToString();
            }
            this.CurrentDataView.RowFilter = rowFilter + " AND kodCiselniku = '1'";
        }

        /// <summary>
        /// Walks all rows sorted by kodZakazky with the filter cleared, and sets kodCiselniku to 1
        /// on each row whose code differs from the previous row's. A fresh GUID as the starting
        /// value makes sure the first row is flagged. Example: codes A, A, B become 1, unchanged,
        /// 1. Rows that are not flagged keep their current value, which is why the column is reset
        /// beforehand.
        /// </summary>
        private void OdfiltrujDuplicity()
        {
            this.CurrentDataView.Sort = "kodZakazky";
            string predchoziKodZakazky = System.Guid.NewGuid().ToString();
            this.CurrentDataView.RowFilter = "";

            foreach (DataRowView r in this.CurrentDataView)
            {
                if (predchoziKodZakazky != r["kodZakazky"].ToString())
                    r["kodCiselniku"] = 1;
                predchoziKodZakazky = r["kodZakazky"].ToString();
            }
            this.CurrentDataView.RowFilter = rowFilter;
        }
    }
}
