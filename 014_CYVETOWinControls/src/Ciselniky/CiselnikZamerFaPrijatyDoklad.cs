/*
 * Configures a lookup control over cCiselnikZamerFaPrijatyDoklad, keyed by id, displaying
 * kodZameru with nazev as detail, and cached under cFaPrijatyDokladISOPRadek. Its popup columns
 * add total eligible and drawn expenditure amounts. The constructor has no exception handler, so a
 * failure in Init reaches the code that creates the control.
 */
using CYVETO.WinControls.Custom;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikZamerFaPrijatyDoklad : AvCiselnik , AvICiselnik
    {
        private System.ComponentModel.Container components = null;

        public CiselnikZamerFaPrijatyDoklad()
        {
            // Creates the container that Dispose releases. It is called first, so the container
            // exists before the rest of setup.
            InitializeComponent();
            // pole z datasetu
            KeyField = "id";
            DisplayField = "kodZameru";
            DetailField = "nazev";

            IDProCache = "cFaPrijatyDokladISOPRadek";

            // sloupce
            AddPopupColumn("kodZameru", "Číslo záměru", 50);
            AddPopupColumn("nazev", "Popis záměru", 150);
            AddPopupColumn("castkaVydaje", "Celkové způsobilé výdaje", 100);
            AddPopupColumn("castkaCerpana", "Vyčerpané výdaje", 100);

            Init("cCiselnikZamerFaPrijatyDoklad");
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

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on explicit disposal. The base class is disposed on both
            // paths.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
