/*
 * Lookup control for document states, keyed by id and shown by kod, with popis as both the detail
 * and the only popup column. It starts on cFaPrijatyDokladStav. The Vydane property switches
 * between that source and cFaVydanyDokladStav by calling Init again.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>Выбор состояния документа
    /// </summary>
    public class CiselnikFADokladStav : Custom.AvCiselnik, Interfaces.AvICiselnik
    {
        private System.ComponentModel.Container components = null;
        public CiselnikFADokladStav():base()
        {
            try
            {
                InitializeComponent();                
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "popis";
                AddPopupColumn("popis", "Popis", 80);
                this.Init("cFaPrijatyDokladStav");
            }
            catch (Exception er)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// False matches the source the constructor loads, so the flag and the data agree until
        /// Vydane is set.
        /// </summary>
        private bool vydane=false;
        public bool Vydane
        {
            get { return vydane; }
            set
            {
                // Init runs on every assignment, even when the value is unchanged; true selects
                // cFaVydanyDokladStav and false selects cFaPrijatyDokladStav.
                vydane = value;
                if(vydane)Init("cFaVydanyDokladStav");
                else  Init("cFaPrijatyDokladStav");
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
