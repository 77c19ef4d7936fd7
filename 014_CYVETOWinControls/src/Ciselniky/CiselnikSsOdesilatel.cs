namespace CYVETO.WinControls.Ciselniky
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYVETO.WinControls.Basic;
    using CYVETO.WinControls.Custom;
    using CYVETO.WinControls.Interfaces;

    /// <summary>
    /// Number of odesilatele ciselnik.
    /// </summary>
    public class CiselnikSsOdesilatel : AvCiselnik, AvICiselnik
    {
        private IContainer components;

        /// <summary>
        /// Konstruktor.
        /// Nastaveni ciselniku.
        /// </summary>
        public CiselnikSsOdesilatel()
        {
            // Any error during setup is shown in a message box and not rethrown, so the control is
            // still created, just only partly set up.
            try
            {
                this.InitializeComponent();

                // Aktual is set to true here, before Init, so it is already in place for the first
                // load.
                this.Aktual = true;
                this.KeyField = "id";
                // IDProCache is set before Init, so the first load uses this cache key.
                this.IDProCache = "cSsOdesilatel";
                this.DisplayField = "nazevOdesilatele";
                this.DetailField = "poznamka";

                this.AddPopupColumn("nazevOdesilatele", "Název odesílatele", 300);
                this.AddPopupColumn("poznamka", "Poznámka", 150);

                this.Init("cSsOdesilatel");
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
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
