namespace CYVETO.WinControls.Ciselniky
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYVETO.WinControls.Basic;
    using CYVETO.WinControls.Custom;
    using CYVETO.WinControls.Interfaces;

    /// <summary>
    /// Poplatek z banky pro danou zahranicni banku.
    /// </summary>
    public class CiselnikPoplatkyZahrBank : AvCiselnik, AvICiselnik
    {
        private IContainer components;

        /// <summary>
        /// Konstruktor.
        /// Nastaveni ciselniku.
        /// </summary>
        public CiselnikPoplatkyZahrBank()
        {
            // An initialisation error is shown to the user and swallowed, so the control may end
            // up with no data.
            try
            {
                this.InitializeComponent();

                // No IDProCache is set here, unlike most other lookups, so the base class default
                // decides caching.
                this.KeyField = "id";
                this.DisplayField = "kodPoplatku";
                this.DetailField = "popis";

                this.AddPopupColumn("kodPoplatku", "Kód poplatku", 60);
                this.AddPopupColumn("popis", "Popis", 180);

                // Init runs before any popup columns are added in some sibling lookups; here the
                // columns come first.
                this.Init("cPoplatkyZahrBank");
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
