namespace CYVETO.WinControls.Ciselniky {
	public class CiselnikUsTypPohybu : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik {
		private System.ComponentModel.Container components = null;

		public CiselnikUsTypPohybu() {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				KeyField = "id";
				DisplayField = "nazevPohybu";
				// Key is id; the movement code is kept only as the detail value.
				DetailField = "kodPohybu";
				// The only popup column is the movement name, with its code as detail.
				PopisekVisible = false;
				IDProCache = "cUsTypPohybu";
				AddPopupColumn("nazevPohybu", "Pohyb", 30);
				Init("cUsTypPohybu");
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
