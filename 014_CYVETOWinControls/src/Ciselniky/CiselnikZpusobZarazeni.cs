using CYVETO.WinControls.Custom;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník způsobů zařazení
    /// </summary>
    public class CiselnikZpusobZarazeni : AvCiselnik, AvICiselnik
    {
        public CiselnikZpusobZarazeni()
        {
            // Errors here are swallowed without any message; a failed Init leaves an empty lookup.
            try
            {

                // inicializace komponenty Designeru
                InitializeComponent();

                // pole z datasetu
                KeyField = "id";
                DisplayField = "cisloPohybu";
                DetailField = "popis";


                // sloupce
                AddPopupColumn("cisloPohybu", "Kód", 30);
                AddPopupColumn("popis", "Popis", 150);

                Init("cZpusobZarazeni");

                

            }
            catch { }
        }

        /// <summary>
        /// Always hides movement 22. Example: a base filter "x=1" gives "x=1 and  cisloPohybu
        /// &lt;&gt; 22 ".
        /// </summary>
        public override string VratRowFilter()
        {
            string filtr = base.VratRowFilter();
            if (filtr?.Length > 0)
                filtr += " and ";
            filtr += " cisloPohybu <> 22 ";
            return filtr;
        }


        private System.ComponentModel.Container components = null;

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
