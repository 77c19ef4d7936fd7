/*
 * Configures an AvCiselnik lookup over cCiselnikKodRadkuISP keyed on id, showing kod_ra with popis
 * as detail, with two optional ways to narrow it. Akce_id is passed on as the additional parameter
 * akce_id, which is added or removed depending on null. Charakter is applied to the loaded rows:
 * VratRowFilter adds a charakter condition to the base filter. That filter is written to
 * CurrentDataView both when Charakter is set and from the AfterReadData handler, so a value set
 * before data exists still takes effect once data has been read.
 */
using System;
using System.ComponentModel;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikKodRadkuISP : CYVETO.WinControls.Custom.AvCiselnik, Interfaces.AvICiselnik
    {

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region Konstruktory
        public CiselnikKodRadkuISP()
        {
            // Any exception during setup is shown in a message box instead of propagating, so the
            // control is still constructed, possibly without its fields or columns set.
            try
            {
                InitializeComponent();

                // Attached before Init, so the handler is in place for any AfterReadData raised
                // from then on.
                AfterReadData += new EventHandler(CiselnikKodRadkuISP_AfterReadData);
                KeyField = "id";
                DisplayField = "kod_ra";
                DetailField = "popis";
                IDProCache = "isp_kodyRa";

                AddPopupColumn("kod_ra", "Kód řádku", 30);
                AddPopupColumn("popis", "Popis", 80);
                Init("cCiselnikKodRadkuISP");
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion

        #region  pulbic properties

        string akce_id = null;

        [DefaultValue(null)]
        public string Akce_id
        {
            get
            {
                return akce_id;
            }
            set
            {
                akce_id = value;
                // Null removes the akce_id entry; any other value, including an empty string, goes
                // to PridejAdditionalParms.
                if (value == null)
                    SmazAdditionalParms("akce_id");
                else
                    PridejAdditionalParms("akce_id", value);
            }
        }

        string charakter = null;

        /// <summary>
        /// Nastaví RowFilter na charakter. Opakované zavolání vede k opakovanému nastavení RowFilteru.
        /// </summary>
        [DefaultValue(null)]
        public string Charakter
        {
            get
            {
                return charakter;
            }
            set
            {
                charakter = value;
                // With no view yet, the value is only stored, and the AfterReadData handler
                // applies it later.
                if (CurrentDataView != null)
                    CurrentDataView.RowFilter = VratRowFilter();
            }
        }

        #endregion

        #region  public functions

        public override string VratRowFilter()
        {
            string filter = base.VratRowFilter();
            // Example: a base filter "a = 1" with Charakter "X" gives "a = 1 and  charakter =
            // 'X'". With an empty base filter only the charakter condition is returned, and a null
            // Charakter returns the base filter unchanged.
            if (charakter != null)
            {
                if (filter != "") filter += " and ";
                filter += " charakter = '" + charakter + "'";
            }
            return filter;
        }
        #endregion

        #region "Protected & Private functions & procedures"

        private void CiselnikKodRadkuISP_AfterReadData(object sender, EventArgs e)
        {
            // Reapplies the combined filter each time data is read, so Charakter survives a
            // reload.
            if (CurrentDataView != null)
                CurrentDataView.RowFilter = VratRowFilter();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region  Private Functions


        #endregion
    }
}
