/*
 * Two lookup controls over indicators. Both are keyed by id, show kodPoradoveCislo with nazev as
 * the detail and popis as an extra popup column, and use the cache ID cInUkazatelIN.
 * CiselnikInUkazatelIN loads cCiselnikInUkazetelIN with an optional where clause from the caller.
 * CiselnikInUkazatelINPotreb loads cCiselnikInUkazetelINPotreb without one. Setup errors are shown
 * in a message box rather than thrown.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikInUkazatelIN : Custom.AvCiselnik , Interfaces.AvICiselnik
    {
        private System.ComponentModel.Container components = null;
        public CiselnikInUkazatelIN(string where)
        {
            try
            {
                InitializeComponent();
                this.KeyField = "id";
                this.DisplayField = "kodPoradoveCislo";
                this.DetailField = "nazev";
                AddPopupColumn("kodPoradoveCislo", "Kód", 30);
                AddPopupColumn("nazev", "Název obecného ukazatele", 150);
                AddPopupColumn("popis", "Popis", 150);
                this.DisplayWidth = 100;
                IDProCache = "cInUkazatelIN";
                // WHEre is assigned before Init, so the caller's condition is already set when
                // Init runs; a null argument is stored as it is.
                WHEre = where;
                this.Init("cCiselnikInUkazetelIN");
            }
            catch(Exception er)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Chains to the main constructor with a null where, so WHEre is set to null.
        /// </summary>
        public CiselnikInUkazatelIN():this(null)
        {           
            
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

     /// <summary>
     /// Differs from CiselnikInUkazatelIN only in its data source name and in never assigning
     /// WHEre.
     /// </summary>
     public class CiselnikInUkazatelINPotreb : Custom.AvCiselnik, Interfaces.AvICiselnik
    {
        private System.ComponentModel.Container components = null;
        public CiselnikInUkazatelINPotreb()
        {
            try
            {
                InitializeComponent();
                this.KeyField = "id";
                this.DisplayField = "kodPoradoveCislo";
                this.DetailField = "nazev";
                AddPopupColumn("kodPoradoveCislo", "Kód", 30);
                AddPopupColumn("nazev", "Název obecného ukazatele", 150);
                AddPopupColumn("popis", "Popis", 150);
                this.DisplayWidth = 100;
                IDProCache = "cInUkazatelIN";
                this.Init("cCiselnikInUkazetelINPotreb");
            }
            catch(Exception er)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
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
