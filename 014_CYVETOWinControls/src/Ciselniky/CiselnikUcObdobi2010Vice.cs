using System;
using System.ComponentModel;
using System.Data;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky {
	/// <summary>
	/// Summary description for CiselnikUcObdobi2010Vice.
	/// </summary>
    public class CiselnikUcObdobi2010Vice : AvCiselnik, AvICiselnik
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public CiselnikUcObdobi2010Vice(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni){ init();}
        public CiselnikUcObdobi2010Vice() { init(); }

        /// <summary>
        /// Same setup as the period picker, but it loads "cCiselnikUcObdobi2010Vice" and sends no
        /// "jakaObdobi" parameter. Exceptions go to a message box, not to the caller.
        /// </summary>
        private void init()
        {
            try
            {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				DisplayWidth = 40;
				// Uses the same "cUcObdobi" cache id as CiselnikUcObdobi13, which is why the data
				// is reloaded on read below.
				IDProCache="cUcObdobi";
				KeyField = "id";
				DisplayField = "obdobi";
				DetailField = null;
				AddPopupColumn("obdobi", "Období", 30);
				Sort = false;
				PopisekVisible=false;
                Init("cCiselnikUcObdobi2010Vice");

            }
            catch (System.Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Each read reloads the data instead of dropping the cache id, then fills the text.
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
