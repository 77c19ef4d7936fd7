namespace CYVETO.WinControls.Ciselniky {
	public class CiselnikUzel : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik {
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The default constructor does not restrict to current records.
		/// </summary>
		public CiselnikUzel() : this(false) { }
		public CiselnikUzel(bool aktual) {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				KeyField = "id";
				DisplayField = "cisUzlu";
				DetailField = "nazevUzlu";
				IDProCache = "cUzel";
				// Init runs before Aktual and the columns, so the flag applies to the loaded
				// source.
				Init("cCiselnikUzel");
				Aktual = aktual;
				AddPopupColumn("cisUzlu", "Číslo", 30);
				AddPopupColumn("kodUzlu", "Kód", 30);
				AddPopupColumn("nazevUzlu", "Název", 80);
			}

			catch (System.Exception e) {
				CYVETO.WinControls.Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Switches the data source at runtime; the existing columns and key fields stay.
		/// </summary>
		public void ChangePRocedure(string sqlObjectName) {
			Init(sqlObjectName);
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

	/// <summary>
	/// Same source and cache id as CiselnikUzel, but shows the "uzel" column instead of the node
	/// number.
	/// </summary>
	public class CiselnikUzelUzel : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik {
		private System.ComponentModel.Container components = null;
		public CiselnikUzelUzel() : this(false) { }
		public CiselnikUzelUzel(bool aktual)
			: base() {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				KeyField = "id";
				DisplayField = "uzel";
				DetailField = "nazevUzlu";
				// Shares the cache id with CiselnikUzel, so both read the same cached list.
				IDProCache = "cUzel";
				Init("cCiselnikUzel");
				Aktual = aktual;
				AddPopupColumn("uzel", "Uzel", 30);
				AddPopupColumn("kodUzlu", "Kód", 30);
				AddPopupColumn("nazevUzlu", "Název", 80);
			}

			catch (System.Exception e) {
				CYVETO.WinControls.Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}


		public void ChangePRocedure(string sqlObjectName) {
			Init(sqlObjectName);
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
