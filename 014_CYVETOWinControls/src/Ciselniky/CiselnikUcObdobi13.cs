using System;
using System.ComponentModel;
using System.Data;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky {
	/// <summary>
	/// Summary description for CiselnikUcObdobi13.
	/// </summary>
	public class CiselnikUcObdobi13 : AvCiselnik, AvICiselnik {
		/// <summary>
		/// Mirrors the "jakaObdobi" entry sent to the server; the setter keeps the field and the
		/// parameter in step.
		/// </summary>
		private int jakaObdobi;
		public int JakaObdobi {
			get { return jakaObdobi; }
			set {
				jakaObdobi=value;
				PridejAdditionalParms("jakaObdobi",value);
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CiselnikUcObdobi13(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni){ init(3);}
		public CiselnikUcObdobi13():this(3){}
		public CiselnikUcObdobi13(int jakaObdobi){
			init(jakaObdobi);
		}
		/// <summary>
		/// Shared by all constructors. Any exception is shown to the user in a message box instead
		/// of being thrown, so a failed setup leaves a partly configured picker.
		/// </summary>
		private void init(int jakaObdobi){
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				DisplayWidth = 40;
				if (AdditionalParms == null) AdditionalParms = new System.Collections.Hashtable();
				// The entry is removed first because Hashtable.Add throws on a duplicate key if
				// the table already holds "jakaObdobi".
				if (AdditionalParms.ContainsKey("jakaObdobi")) AdditionalParms.Remove("jakaObdobi");
				AdditionalParms.Add("jakaObdobi", 5);
				IDProCache="cUcObdobi";
				KeyField = "id";
				DisplayField = "obdobi";
				DetailField = null;
				AddPopupColumn("obdobi", "Období", 30);
				Sort = false;
				PopisekVisible=false;
				// Called last, so the load sees the fields, popup column and parameters set above.
				Init("cCiselnikUcObdobi");

			} catch (System.Exception ex) {
				AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: "+ex.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Reloads on every read so the list follows the current parameters without clearing the
		/// "cUcObdobi" cache id.
		/// </summary>
		public override DataView DataProCiselnik {
			get {
				// Musime znovu nacist data... - protoze tady jsou zadane nove povolene operatory
				// - nebo musime rusit pokazde IDproCache a my to nechceme
				NactiRucneData();
				FillText = true; 
				return base.DataProCiselnik;
			}
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) {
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
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
