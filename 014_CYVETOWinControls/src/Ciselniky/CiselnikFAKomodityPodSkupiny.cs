using System.ComponentModel;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky {
	/// <summary>
	/// Commodity subgroup picker: keyed by "id", shows "kod" with "popis" as detail, and loads
	/// "cKomoditaSkupina".
	/// </summary>
	public class CiselnikFAKomodityPodSkupiny : AvCiselnik, AvICiselnik {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components=null;

		public CiselnikFAKomodityPodSkupiny() {
			KeyField="id";
			DisplayField="kod";
			DetailField="popis";
			AddPopupColumn("kod", "Kód", 20);
			AddPopupColumn("popis", "Popis", 100);
			Init("cKomoditaSkupina");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ){
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			DisplayWidth=50;
			// 
			// CiselnikFAKomodityPodSkupiny
			// 
			this.Name = "CiselnikFAKomodityPodSkupiny";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
