/*
 * Configures a contract lookup over cCiselnikZakazka that can follow a branch lookup and drive
 * other lookups. Loaded rows can repeat a contract code, so an int column kodCiselniku flags the
 * first row of each code with 1. Filters show only flagged rows while no branch is chosen.
 * AfterLoad flags rows, caches the table and applies the default filter, and a key change notifies
 * the lookups in CiselnikyKPrenacteni. PrenactiSe, called by a CiselnikPobocka, stores that
 * branch's key and predecessors, rebuilds the filter and re-flags rows, passing the filter between
 * steps through the rowFilter field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikZakazka : AvCiselnik, IZavisleCiselniky, AvICiselnik
    {
        public CiselnikZakazka()
        {
            try
            {
                // inicializace komponenty Designeru
                InitializeComponent();

                // pole z datasetu
                KeyField = "id";
                DisplayField = "kodZakazky";
                DetailField = "popisZakazky";

                IDProCache = "cZakazky";


                // sloupce
                AddPopupColumn("kodZakazky", "Kód zakázky", 30);
                AddPopupColumn("popisZakazky", "Popis zakázky", 180);
                AddPopupColumn("kodCiselniku", "Filter", 80);
                AddPopupColumn("kodPartnera", "Kód partnera", 30);
                AddPopupColumn("kodPobocky", "Kód pobočky", 30);
                AddPopupColumn("nazev", "Název partnera", 100);

                PopisekVisible = true;

                Init("cCiselnikZakazka");

            }
            catch (Exception e2_)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2_.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /* nastavení a use závislých ciselníků */
        IZavisleCiselniky[] ciselnikyKPrenacteni;
        /// <summary>
        /// Keeps AfterKeyChangeEvent subscribed at most once, however often CiselnikyKPrenacteni is
        /// set.
        /// </summary>
        private bool uzSemPriradilUdalost = false;
        /// <summary>
        /// Comma-separated branch ids taken from the chosen branch row's predchudce column. It is
        /// null when no branch row is current.
        /// </summary>
        private string predchudci = null;
        private string pobocka_id = null;
        /// <summary>
        /// The filter that OdfiltrujDuplicity reapplies after clearing the view to flag rows.
        /// AfterLoad and NastavKod1 set it beforehand.
        /// </summary>
        string rowFilter = "";   // FILTR DMS APLIKACE

        protected override void AfterLoad(DataTable table)
        {
            AvTrace.WriteToTrace("CiselnikZakazka - Begin AfterLoad", this, Session.Current.ID.ToString());
            // The column is added only when the loaded data lacks it. Its DefaultValue of 0 fills
            // existing rows, so every row starts unflagged.
            if (!table.Columns.Contains("kodCiselniku"))
            {
                DataColumn col = new DataColumn("kodCiselniku", typeof(int));
                col.DefaultValue = 0;
                table.Columns.Add(col);
            }

            // OdfiltrujDuplicity applies this filter when it finishes, so right after flagging
            // only one row per kodZakazky is visible.
            rowFilter = " 1=1  AND kodCiselniku = '1'";

            OdfiltrujDuplicity();

            // The table reaches the cache after flagging, so the kodCiselniku values are stored
            // with it.
            SetCacheNew(CurrentDataView.Table);

            // Replaces the interim filter with the one from VratRowFilter. That filter also keeps
            // the base filter and, with no branch set, the kodCiselniku = '1' condition.
            nastavVychoziFiltr();

            AvTrace.WriteToTrace("CiselnikZakazka - End AfterLoad", this, Session.Current.ID.ToString());
        }

        private void nastavVychoziFiltr()
        {
            CurrentDataView.RowFilter = VratRowFilter();
        }



        /// <summary>
        /// Metoda se vola po kazde zmene Key. Mame moznost tady cele provest prenacteni.
        /// </summary>
        private void this_AfterKeyChangeEvent(object sender, string newKey)
        {
            // A disabled control does not propagate. Each dependent receives this control as the
            // source and reacts in its own PrenactiSe.
            if (Enabled)
                if (ciselnikyKPrenacteni != null)
                    foreach (IZavisleCiselniky n in ciselnikyKPrenacteni)
                        n.PrenactiSe(this);
        }

        public IZavisleCiselniky[] CiselnikyKPrenacteni
        {
            get { return ciselnikyKPrenacteni; }
            set
            {
                ciselnikyKPrenacteni = value;
                // Subscribing only on the first non-null value avoids duplicate handler calls.
                // Setting null later keeps the handler, which then does nothing because it checks
                // the array.
                if (value != null && !uzSemPriradilUdalost)
                {
                    uzSemPriradilUdalost = true;
                    this.AfterKeyChangeEvent += this.this_AfterKeyChangeEvent;
                }
            }
        }

        /// <summary>
        /// Implementace Interface Zavislych ciselniku
        /// Tato metoda je vyvolana, kdyz se v zavisleCiselniku prizna, ze se zmenil
        /// </summary>
        private bool uzSePrenacitam = false;
        public void PrenactiSe(IZavisleCiselniky zavislak)
        {
            // uzSePrenacitam blocks a nested call while a reload is running, such as a dependent
            // calling back during its own reload. The finally block clears it even if a step
            // throws.
            if (Enabled && !uzSePrenacitam)
            {
                if (CurrentDataView != null)
                {
                    uzSePrenacitam = true;
                    try
                    {
                    // Takes the branch id and its predecessor list from the branch's current row.
                    // With no current row both are cleared, so the filter falls back to flagged
                    // rows across all branches.
                    if (zavislak is CiselnikPobocka)
                    {
                        if (((AvCiselnik)zavislak).CurrentDataRow != null)
                        {
                            pobocka_id = ((AvCiselnik)zavislak).Key;
                            predchudci = ((AvCiselnik)zavislak).CurrentDataRow["predchudce"].ToString(); // zakazky pobocky a jejich predchudce
                        }
                        else
                        {
                            pobocka_id = null;
                            predchudci = null;
                        }

                    }
                    CurrentDataView.RowFilter = VratRowFilter();
                    // When the branch filter matches no rows, the view falls back to flagged rows
                    // only, so the list is not left empty.
                    if (zavislak is CiselnikPobocka)
                        if (CurrentDataView.ToTable().Rows.Count == 0)
                        {
                            CurrentDataView.RowFilter = "kodCiselniku = '1'";
                        }

                    // NastavKod1 must come first. It saves the filter just set, clears it and
                    // recreates kodCiselniku at 0, so OdfiltrujDuplicity starts from clean flags
                    // and then reapplies the saved filter.
                    NastavKod1();
                    OdfiltrujDuplicity();
                    }
                    finally
                    {
                        uzSePrenacitam = false;
                    }
                }
            }
        }
        public override string VratRowFilter()
        {
            // Example with an empty base filter, pobocka_id '5' and predchudci '3,4': the result
            // is " 1=1  AND ( cPobocka_id = '5'  OR cPobocka_id = 3  OR cPobocka_id = 4  )". With
            // pobocka_id null it is " 1=1  AND kodCiselniku = '1'".
            string rowFilter_ = base.VratRowFilter();
            if (rowFilter_ != "") rowFilter_ += " AND ";

            rowFilter_ += " 1=1 ";
            rowFilter_.Replace(" AND kodCiselniku = '1'", "");
            if (pobocka_id == null) rowFilter_ += " AND kodCiselniku = '1'";

            if (pobocka_id != null)
            {
                if (null != predchudci && predchudci != "")
                {
                    rowFilter_ += " AND ( cPobocka_id = '" + pobocka_id + "' ";
                    foreach (String s in predchudci.Split(new char[] { ',' }))
                        rowFilter_ += String.Format(" OR cPobocka_id = {0} ", s);
                    rowFilter_ += " )";
                }
                else
                    rowFilter_ += " AND cPobocka_id = '" + pobocka_id + "' ";
            }
            return rowFilter_;
        }

        /// <summary>
        /// Metoda nastavi pro všechny záznamy v currentDataView.kod1 na 0
        /// </summary>
        private void NastavKod1()
        {
            if (CurrentDataView != null)
            {
                // Saves the current filter in rowFilter before clearing it. The rows can then be
                // reset unfiltered, and OdfiltrujDuplicity restores the filter afterwards.
                rowFilter = CurrentDataView.RowFilter;

                if (!CurrentDataView.RowFilter.Equals(""))
                    CurrentDataView.RowFilter = "";
                if (!CurrentDataView.Sort.Equals("kodZakazky"))
                    CurrentDataView.Sort = "kodZakazky";

                // Dropping and re-adding the column is what resets the flags, because the new
                // column's DefaultValue of 0 fills every existing row.
                if (CurrentDataView.Table.Columns.Contains("kodCiselniku"))
                    CurrentDataView.Table.Columns.Remove("kodCiselniku");

                DataColumn kod1Col = new DataColumn("kodCiselniku", typeof(int));
                kod1Col.DefaultValue = 0;
                CurrentDataView.Table.Columns.Add(kod1Col);
            }
        }
        /// <summary>
        /// Flags rows like OdfiltrujDuplicity but does not clear the filter first, so only rows
        /// visible under the current filter are flagged. It then appends kodCiselniku = '1' to
        /// rowFilter.
        /// </summary>
        private void OdfiltrujDuplicityPredchudci()
        {
            CurrentDataView.Sort = "kodZakazky";
            string predchoziKodZakazky = System.Guid.NewGuid().ToString();
            foreach (DataRowView dr in CurrentDataView)
            {
                if (predchoziKodZakazky != dr["kodZakazky"].ToString())
                    dr["kodCiselniku"] = 1;
                predchoziKodZakazky = dr["kodZakazky"].ToString();
            }
            CurrentDataView.RowFilter = rowFilter + " AND kodCiselniku = '1'";
        }
        /// <summary>
        /// Clears the filter and walks all rows in kodZakazky order. A row gets kodCiselniku 1 when
        /// its code differs from the previous row's, and the GUID start value makes the first row
        /// flagged. For example, codes A, A, B give flags 1, unchanged, 1. Unmarked rows keep their
        /// old value, so flags must be reset beforehand.
        /// </summary>
        private void OdfiltrujDuplicity()
        {
            CurrentDataView.Sort = "kodZakazky";
            string predchoziKodZakazky = System.Guid.NewGuid().ToString();
            CurrentDataView.RowFilter = "";
            foreach (DataRowView dr in CurrentDataView)
            {
                if (predchoziKodZakazky != dr["kodZakazky"].ToString())
                    dr["kodCiselniku"] = 1;
                predchoziKodZakazky = dr["kodZakazky"].ToString();
            }
            CurrentDataView.RowFilter = rowFilter;
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
