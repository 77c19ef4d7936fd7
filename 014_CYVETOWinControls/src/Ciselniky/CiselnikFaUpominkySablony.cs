/*
 * Lookup control over cFaUpominkaSablonaAgenda, which is also its cache ID, keyed by id and shown
 * by nazev with popis as the detail. Aktual is set to true before Init. Typ maps onto the
 * additional parameter typ: a non-empty value is added, while null or an empty string removes it.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikFaUpominkySablony : Custom.AvCiselnik, Interfaces.AvICiselnik
    {
        private System.ComponentModel.Container components = null;
        public CiselnikFaUpominkySablony()
        {
            try
            {
                InitializeComponent();
                // Set before Init, so Aktual is already true when Init runs.
                this.Aktual = true;
                this.KeyField = "id";
                this.DisplayField = "nazev";
                this.DetailField = "popis";
                IDProCache = "cFaUpominkaSablonaAgenda";
                AddPopupColumn("nazev", "Název", 30);
                AddPopupColumn("popis", "Popis", 100);
                this.Init("cFaUpominkaSablonaAgenda");
            }
            catch (Exception er)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private string typ = null;

        public string Typ
        {
            get { return typ; }
            set
            {
                typ = value;
                // Example: Typ = "" calls SmazAdditionalParms("typ"), while Typ = "X" calls
                // PridejAdditionalParms("typ", "X").
                if ((value == null) || (value == "")) SmazAdditionalParms("typ");
                else PridejAdditionalParms("typ", value);
            }
        }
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
            components = new System.ComponentModel.Container();
        }
    }
}
