/*
 * Configures a lookup control over the cROBlokAOkruhDD data source, keyed by id, showing kod with
 * popis as detail, and cached under _kodyBlokOkruh. Callers narrow the list by setting CUcel_id.
 * That replaces the extra query parameters, calls CiselnikCacheCislaVerzi_Proxy.ZmenVerzi for the
 * same source name and reloads at once. NastavRezimBezUcelu instead swaps in an sUcelem parameter
 * without reloading. Once data is present, VyberPrioritZroj picks the row flagged as priority.
 */
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikBlokAOkruh : AvCiselnik, AvICiselnik
    {
        public CiselnikBlokAOkruh()
        {
            // pole z datasetu
            KeyField = "id";
            DisplayField = "kod";
            DetailField = "popis";

            AddPopupColumn("kod", "Kód bloku a okruhu", 30);
            AddPopupColumn("popis", "Popis", 80);
            IDProCache = "_kodyBlokOkruh";
            Init("cROBlokAOkruhDD");
        }

        /// <summary>
        /// The property is write-only. A non-null value becomes the only entry of a new
        /// AdditionalParms table, while null leaves the previous AdditionalParms in place. In both
        /// cases ZmenVerzi and NactiRucneData still run.
        /// </summary>
        public string CUcel_id
        {
            set
            {
                this.cUcel_id = value;
                Hashtable additionalParms_ = new Hashtable();
                if (this.cUcel_id != null)
                {
                    additionalParms_.Add("cUcel_id", cUcel_id);
                    this.AdditionalParms = additionalParms_;
                }

                CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("cROBlokAOkruhDD");
                this.NactiRucneData();
            }
        }
        /// <summary>
        /// Replaces any earlier parameters, including cUcel_id, with sUcelem = 0. No reload is
        /// triggered here.
        /// </summary>
        public void NastavRezimBezUcelu()
        {
            Hashtable additionalParms_ = new Hashtable();
            additionalParms_.Add("sUcelem", 0);
            this.AdditionalParms = additionalParms_;
        }
        /// <summary>
        /// Pokusí se vybrat první záznam v seznamu, pokud obsahuje příznak priorita=1.
        /// </summary>
        /// 
        public void VyberPrioritZroj()
        {
            DataTable table_ = null;
            if (CurrentDataView != null)
                table_ = this.CurrentDataView.Table;
            // Scans the underlying table in row order, not the filtered view, so a row hidden by
            // the current filter can still be chosen. If there is no view, or no row whose
            // priorita reads 1, Key stays unchanged.
            if (table_ != null)
            {
                foreach (DataRow row_ in table_.Rows)
                {
                    if (row_["priorita"].ToString() == "1")
                    {
                        this.Key = row_["id"].ToString();
                        return;
                    }
                }
            }
        }

        private System.ComponentModel.Container components = null;
        private string cUcel_id = null;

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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
