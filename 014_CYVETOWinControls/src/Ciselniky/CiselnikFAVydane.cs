/*
 * Lookup control over cCiselnikFAVydane, keyed by id and showing cislo with nazevPartnera as the
 * detail, under the cache ID cFaVydanyDoklad. The constructor sets the fields and popup columns
 * before Init and shows any exception in a message box. Pobocka_id forwards its value to the base
 * as the additional parameter pobocka_id.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>Выбор выставленного счета
    /// </summary>
    public class CiselnikFAVydane : Custom.AvCiselnik , Interfaces.AvICiselnik  
    {
        private System.ComponentModel.Container components = null;
        public CiselnikFAVydane()
        {
            try
            {                
                InitializeComponent();
                
                this.KeyField = "id";
                this.DisplayField = "cislo";
                this.DetailField = "nazevPartnera";
                IDProCache = "cFaVydanyDoklad";
                AddPopupColumn("cislo", "Číslo faktury", 80);
                AddPopupColumn("nazevPartnera", "Partner", 100);
                this.Init("cCiselnikFAVydane");
                
            }
            catch (Exception er)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Starts as null; nothing is passed as pobocka_id until the property is set.
        /// </summary>
        private string pobocka_id = null;
        public string Pobocka_id
        {
            get { return pobocka_id; }
            set 
            {
                pobocka_id = value;
                // Every assignment, null included, goes to PridejAdditionalParms; this setter
                // never calls SmazAdditionalParms.
                PridejAdditionalParms("pobocka_id", pobocka_id);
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
