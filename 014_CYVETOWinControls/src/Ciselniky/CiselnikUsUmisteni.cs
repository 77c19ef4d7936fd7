/*
 * CiselnikUsUmisteni is a lookup control for storage locations inside one warehouse. The
 * CUsSklad_id setter rebuilds AdditionalParms from empty, and the constructor runs it before Init,
 * so the warehouse filter exists from the start. The " •" caption button opens frmUsUmisteniBrowse
 * for the same warehouse and copies the chosen location id into Key.
 */
namespace CYVETO.WinControls.Ciselniky {
	public class CiselnikUsUmisteni : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik {
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// This is a fresh random GUID for each instance, so until a caller sets a real id the
		/// filter contains this generated value.
		/// </summary>
		private string cUsSklad_id = System.Guid.NewGuid().ToString();

		public CiselnikUsUmisteni() {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Assigning the field to the property is done to run the setter, which builds the
				// parameters before Init(...).
				CUsSklad_id = cUsSklad_id;

				KeyField = "id";
				IDProCache = "cUsUmisteni";
				DisplayField = "nazev";
				DetailField = "sklad";
				AddPopupColumn("nazev", "Název umístění", 110);
				AddPopupColumn("nazevNadraz", "Název nadříz. umístění", 110);
				AddPopupColumn("sklad", "Sklad", 110);
				ButtonCaptionPressed += new System.EventHandler(CiselnikUsUmisteni_ButtonCaptionPressed);
				AddButtonCaption(" •");
				Init("cUsCiselnikUmisteni");
			}

			catch (System.Exception e) {
				// The error is shown and not rethrown, so the control may be left only partly
				// configured.
				CYVETO.WinControls.Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		public string CUsSklad_id
		{
			get { return cUsSklad_id; }
			set {
				cUsSklad_id = value;
				if (AdditionalParms == null) AdditionalParms = new System.Collections.Hashtable();
				// The table is cleared before the Add calls because Hashtable.Add throws on a
				// duplicate key. This also drops any keys other code has added.
				AdditionalParms.Clear();
				// A null or empty id leaves out the warehouse key completely, but "strom" is
				// always added as false.
				if (cUsSklad_id != null && cUsSklad_id != "") AdditionalParms.Add("cUsSklad_id", cUsSklad_id);
				AdditionalParms.Add("strom", false);
			}
		}

		void CiselnikUsUmisteni_ButtonCaptionPressed(object sender, System.EventArgs e) {
			// Key is updated only when the dialog returns OK.
			CYVETO.WinControls.CiselnikyVyber.frmUsUmisteniBrowse vyber = new CYVETO.WinControls.CiselnikyVyber.frmUsUmisteniBrowse(cUsSklad_id);
			if (vyber.ShowAsDialog() == System.Windows.Forms.DialogResult.OK) Key = vyber.CUsUmisteni_id;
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
