namespace CYVETO.WinControls.Ciselniky {
	public class CiselnikUzivatel : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik {
		private System.ComponentModel.Container components = null;

		public CiselnikUzivatel() {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Total width 296 with 96 for the login leaves the rest for the full name.
				this.Width = 296;
				DisplayWidth = 96;
				KeyField = "id";
				DisplayField = "login";
				DetailField = "celeJmeno";
				IDProCache = "cUzivatel";
				Init("cCiselnikUzivatel");
				AddPopupColumn("login", "Login", 30);
				AddPopupColumn("osobniCislo", "Osobní číslo", 30);
				AddPopupColumn("prijmeni", "Příjmení", 150);
				AddPopupColumn("jmeno", "Jméno", 150);
			}

			catch (System.Exception e) {
				CYVETO.WinControls.Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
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
