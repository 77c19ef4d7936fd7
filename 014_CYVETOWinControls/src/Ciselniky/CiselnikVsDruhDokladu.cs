using System;

namespace CYVETO.WinControls.Ciselniky {
	[Obsolete("Použij nový ze SharedClasses")]
	public class CiselnikVsDruhDokladu : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik{
		private System.ComponentModel.Container components = null;
		public CiselnikVsDruhDokladu() {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				IDProCache = "cVsDruhDokladu";
				KeyField = "id";
				DisplayField = "kod";
				DetailField = "nazev";
				AddPopupColumn("kod", "Kód druhu dokladu", 50);
				AddPopupColumn("nazev", "Název druhu dokladu", 150);
				Init("cVsDruhDokladu");
				// Aktual is set only after Init.
				Aktual = true;
			} catch (System.Exception e) {
				CYVETO.WinControls.Basic.AvMessageBox.Show("Během inicializace číselníku došlo k chybě: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if(components != null) {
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
