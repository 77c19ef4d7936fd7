namespace CYVETO.WinControls.Ciselniky {
	public class CiselnikUsSklad : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik {
		private System.ComponentModel.Container components = null;
		private bool jenPrirazene = true;
		private bool jenPlatne = false;

		public CiselnikUsSklad() {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Assigning the fields to their own properties pushes the defaults into
				// AdditionalParms before Init loads data.
				JenPrirazene = jenPrirazene;
				JenPlatne = jenPlatne;

				KeyField = "id";
				DisplayField = "cisloSkladu";
				DetailField = "nazev";
				IDProCache = "cUsSklad";
				AddPopupColumn("cisloSkladu", "Číslo", 30);
				AddPopupColumn("nazev", "Název", 150);
				DisplayWidth = 70;
				Init("cUsSklad");
			}

			catch (System.Exception e) {
				CYVETO.WinControls.Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Empty hook for subclasses; nothing in this class calls it.
		/// </summary>
		protected virtual void nastavSiPrihlSklad(bool prihlasit) {
		}

		public bool JenPrirazene
		{
			get { return jenPrirazene; }
			set { jenPrirazene = value; PridejAdditionalParms("jenPrirazene", jenPrirazene); }
		}

		public bool JenPlatne
		{
			get { return jenPlatne; }
			set { jenPlatne = value; PridejAdditionalParms("jenPlatne", jenPlatne); }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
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
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
