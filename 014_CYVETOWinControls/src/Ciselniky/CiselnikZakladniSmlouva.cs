using System;
using CYVETO.WinControls.Custom;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Contract lookup showing contracts of type 'S' only.
    /// </summary>
    public class CiselnikZakladniSmlouva : AvCiselnik, AvICiselnik
    {
        public CiselnikZakladniSmlouva()
        {
            try
            {

                // inicializace komponenty Designeru
                InitializeComponent();

                // pole z datasetu
                KeyField = "id";
                DisplayField = "cislo";
                DetailField = "predmet";


                IDProCache = "cSmlouva";

                // sloupce
                AddPopupColumn("cislo", "Číslo", 80);
                AddPopupColumn("predmet", "Předmět", 100);
                AddPopupColumn("nazevPartnera", "Partner", 200);

                // Hacknu to aby se tam neobjevily uvazky
                WHEre = "SM.typ='S'";


                Init("cCiselnikSmlouvy");


            }
            catch (Exception e2_)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2_.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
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
