namespace CYVETO.WinControls.Ciselniky
{
    using System.ComponentModel;

    using CYVETO.WinControls.Custom;
    using CYVETO.WinControls.Interfaces;

    /// <summary>
    /// Summary description for CiselnikRezervniFond.
    /// </summary>
    public class CiselnikRezervniFond : AvCiselnik, AvICiselnik
    {
        private IContainer components = null;

        public CiselnikRezervniFond()
        {
            // No try/catch here, so a failure in Init propagates to whoever creates the control.
            this.InitializeComponent();

            // toto je konfigurace pro AvCiselnik - co je ID atd.
            this.KeyField = "id";
            this.DisplayField = "cisloRadku";
            this.DetailField = "popis";

            // Init is called before the popup columns are added, so any load inside it runs
            // without them.
            this.Init("cRezervniFondCleneni");

            // sloupce do popupu
            this.AddPopupColumn("cisloRadku", "Číslo řádku", 30);
            this.AddPopupColumn("popis", "Popis", 80);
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
