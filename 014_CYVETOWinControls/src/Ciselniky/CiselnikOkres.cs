namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Ciselnik Okresu.
	/// </summary>
	public class CiselnikOkres : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
	{
		public CiselnikOkres()
		{
			try
			{
                InitializeComponent();
                KeyField = "id";
                DisplayField = "nazev";
                DetailField = "kod";
                AddPopupColumn("nazev", "Okres", 120);
                AddPopupColumn("kod", "Kód", 80);
				// The label stays hidden until the data is first requested through
				// DataProCiselnik.
				PopisekVisible = false;
                Init("cOkres");
			}
			catch  {}
		}

		/// <summary>
        /// Vraci dataview pro vstup a vystup ciselniku. 
        /// Metoda je obsazena, protoze u okresu chceme vystup jako nazev, ale na popisku ciselniku v aplikaci zobrazit jako kod.
		/// </summary>
		public override System.Data.DataView DataProCiselnik
		{
            get
            {
                // On each read the display switches to the code and the detail to the name, and
                // the popup columns are rebuilt with code first.
                DisplayField = "kod";
				DetailField = "nazev";
				
				PopisekVisible = true;

                // Removing both columns before adding them again keeps repeated reads from
                // duplicating the columns.
                RemovePopupColumn("kod");
                RemovePopupColumn("nazev");

				AddPopupColumn("kod", "Kód", 80 ); 
				AddPopupColumn("nazev", "Okres", 120 ); 

                return base.DataProCiselnik;
            }
		}
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
