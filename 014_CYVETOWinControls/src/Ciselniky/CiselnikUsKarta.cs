/*
 * CiselnikUsKarta is a lookup control for warehouse cards, filtered by one warehouse and by two
 * status flags. The constructor builds the filter before it sets up the lookup. nastavParam turns
 * the private flags and the warehouse id into the AdditionalParms hashtable and into the mode
 * passed to the browse dialog. Every public property setter calls nastavParam again, so the
 * parameters always match the current field values. The " •" caption button opens frmUsKartaBrowse
 * and writes the chosen card id back into Key.
 */
namespace CYVETO.WinControls.Ciselniky {
	public class CiselnikUsKarta : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik {
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Each instance starts with its own random GUID string. Because it is not empty,
		/// nastavParam sends a cUsSklad_id entry even before a caller sets a real warehouse id.
		/// </summary>
		private string cUsSklad_id = System.Guid.NewGuid().ToString();
		private bool jenNeurcKZANeZruseni = false;
		private bool jenNezrusene = false;
		private bool vcetneNeprANeplSkladu = false;
		/// <summary>
		/// This initial value does not last: the constructor calls nastavParam, and with both flags
		/// false it becomes Vsechny.
		/// </summary>
		private CYVETO.WinControls.CiselnikyVyber.frmUsKartaBrowse.JakyKartyVracetEnum jakyKartyVracet = CYVETO.WinControls.CiselnikyVyber.frmUsKartaBrowse.JakyKartyVracetEnum.JenNeurcKZANeZrus;

		public CiselnikUsKarta() {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				// This runs before Init(...) further down, so the filter parameters already exist
				// when Init is called.
				nastavParam();

				KeyField = "id";
				IDProCache = "cUsKarta";
				DisplayField = "nazev";
				DetailField = "nazevSkladu";
				DisplayWidth = 250;
				AddPopupColumn("nazev", "Název umístění", 110);
				AddPopupColumn("nazevNadriz", "Název nadříz. členění", 110);
				AddPopupColumn("nazevSkladu", "Sklad", 110);
				AddPopupColumn("kodMJ", "Měrná jednotka", 110);
				ButtonCaptionPressed += new System.EventHandler(CiselnikUsKarta_ButtonPressed);
				AddButtonCaption(" •");
				Init("cUsSkladoveKartyTreeView");
			}

			catch (System.Exception e) {
				// The exception is shown to the user and then swallowed. A failure part way
				// through can leave the control only partly set up.
				CYVETO.WinControls.Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// jenNeurcKZANeZruseni takes priority over jenNezrusene. For example, if both are true the
		/// result is JenNeurcKZANeZrus, and if both are false it is Vsechny.
		/// </summary>
		public void nastavParam() {
			if (jenNeurcKZANeZruseni) jakyKartyVracet = CYVETO.WinControls.CiselnikyVyber.frmUsKartaBrowse.JakyKartyVracetEnum.JenNeurcKZANeZrus;
			else if (jenNezrusene) jakyKartyVracet = CYVETO.WinControls.CiselnikyVyber.frmUsKartaBrowse.JakyKartyVracetEnum.JenNezrus;
			else jakyKartyVracet = CYVETO.WinControls.CiselnikyVyber.frmUsKartaBrowse.JakyKartyVracetEnum.Vsechny;

			if (AdditionalParms == null) AdditionalParms = new System.Collections.Hashtable();
			// The table is rebuilt from empty on every call. Hashtable.Add throws on a duplicate
			// key, so a second call would fail without the Clear. The Clear also removes any other
			// key that other code put into AdditionalParms.
			AdditionalParms.Clear();
			if (cUsSklad_id != null && cUsSklad_id != "") AdditionalParms.Add("cUsSklad_id", cUsSklad_id);
			// This key is added only when the flag is true, while "strom" is always sent as false.
			if (vcetneNeprANeplSkladu) AdditionalParms.Add("vcetneNeprANeplSkladu", true);
			AdditionalParms.Add("strom", false);
			AdditionalParms.Add("jenNeurcKZANeZruseni", jenNeurcKZANeZruseni);
			AdditionalParms.Add("jenNezrusene", jenNezrusene);
		}

		public string CUsSklad_id
		{
			get { return cUsSklad_id; }
			// Each setter below stores its value and then rebuilds all parameters at once.
			set { cUsSklad_id = value; nastavParam(); }
		}
		public bool JenNeurcKZANeZruseni
		{
			get { return jenNeurcKZANeZruseni; }
			set { jenNeurcKZANeZruseni = value; nastavParam(); }
		}
		public bool JenNezrusene
		{
			get { return jenNezrusene; }
			set { jenNezrusene = value; nastavParam(); }
		}

		public bool VcetneNeprANeplSkladu
		{
			get { return vcetneNeprANeplSkladu; }
			set { vcetneNeprANeplSkladu = value; nastavParam(); }
		}

		void CiselnikUsKarta_ButtonPressed(object sender, System.EventArgs e) {
			// The dialog is limited to the current warehouse id and uses the same card mode as the
			// lookup. Requery runs before it is shown. Key changes only when the user confirms
			// with OK.
			CYVETO.WinControls.CiselnikyVyber.frmUsKartaBrowse vyber = new CYVETO.WinControls.CiselnikyVyber.frmUsKartaBrowse(cUsSklad_id);
			vyber.JakyKartyVracet = jakyKartyVracet;
			vyber.Requery();
			if (vyber.ShowAsDialog() == System.Windows.Forms.DialogResult.OK) Key = vyber.CUsKarta_id;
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
