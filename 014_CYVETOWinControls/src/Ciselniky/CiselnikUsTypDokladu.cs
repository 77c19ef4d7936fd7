namespace CYVETO.WinControls.Ciselniky {
	public class CiselnikUsTypDokladu : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik {
		private System.ComponentModel.Container components = null;

		public CiselnikUsTypDokladu() {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				KeyField = "id";
				DisplayField = "nazev";
				// Key is id; the code is kept only as the detail value.
				DetailField = "kod";
				// The only popup column is the name, with the code shown as detail.
				PopisekVisible = false;
				IDProCache = "cUsTypDokladu";
				AddPopupColumn("nazev", "Typ dokladu", 30);
				Init("cUsTypDokladu");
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
