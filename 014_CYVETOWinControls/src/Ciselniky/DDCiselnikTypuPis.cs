/*
 * Sets up an AvCiselnik lookup of document types from cTypyPisemnostiCiselnik, keyed by id, with
 * typPisemnosti shown and nazev as detail. The jsemVeFiltru flag decides Aktual, an extra
 * vsechnyZaznamyDoFiltru parameter and two validity columns. NastavMaskuAtd takes the mask cached
 * by DDCiselnikFMDleParamSS and turns it into a regular-expression edit mask. The Display override
 * then strips dots left over from that mask.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky {
	public class DDCiselnikTypuPis : AvCiselnik, AvICiselnik {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string maska=null;
		private AvTextBoxMask tm;
		public DDCiselnikTypuPis():this(false){}
		public DDCiselnikTypuPis(bool jsemVeFiltru){
			initializeAll(jsemVeFiltru);
		}

		/// <summary>
		/// Passes the operator settings to the base constructor and always initializes as a filter.
		/// </summary>
		public DDCiselnikTypuPis(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni){
			initializeAll(true);}

		/// <summary>
		/// JsemVeFiltru must be set before NastavMaskuAtd, which reads it. Exceptions are only
		/// shown in a message box.
		/// </summary>
		private void initializeAll(bool jsemVeFiltru){
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				JsemVeFiltru =jsemVeFiltru;
				// Aktual is set to the opposite of jsemVeFiltru.
				this.Aktual = !jsemVeFiltru;
				KeyField="id";
				DisplayField="typPisemnosti";
				DetailField="nazev";
				DetailField2 = "uzivNazev";
				IDProCache="cTypyPisemnosti";
                
                NastavMaskuAtd();
                

				AddPopupColumn("typPisemnosti","Typ",30);
				AddPopupColumn("nazev","Název",300);
				if (jsemVeFiltru) {
					AddPopupColumn("platnostOd", "Platnost od", 30);
					AddPopupColumn("platnostDo", "Platnost do", 30);
				}
				Init("cTypyPisemnostiCiselnik");
			} catch (Exception ex){
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}

		}

        public void NastavMaskuAtd()
        {
            // Runs only at run time, not in the designer.
            if (NotDesignMode)
            {
                if (JsemVeFiltru) PridejAdditionalParms("vsechnyZaznamyDoFiltru", true);
                PridejAdditionalParms("cUzivatel_id", Session.Current.CUzivatel_id.ToString());
                try
                {
                    // If reading the mask fails, maska is reset to null, which turns the mask box
                    // off below.
                    maska = DDCiselnikFMDleParamSS.GetSSParamServerMaska();
                    PridejAdditionalParms("maskaTypuPis", maska);
                }
                catch (Exception ex)
                {
                    maska = null;
                    if (Enviroment.JsemNaProseku()) CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                }
                if (String.IsNullOrEmpty(maska))
                    this.UseMaskBox = false;
                else
                {
                    this.UseMaskBox = true;
                    this.MaskType = AvCiselnik.MaskTypes.Regular;
                    // Each x becomes a digit, each dot a literal dot, and one more digit is
                    // appended. E.g. "xx.x" gives "\d\d\.\d\d".
                    this.EditMask = maska.Replace("x", @"\d").Replace(@".", @"\.") + @"\d";
                    this.Blank = "_";
                    this.SaveLiteral = true;
                }
            }
        }

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        private AvTextBoxMask txtMask
        {
            get { if (tm == null) tm = new AvTextBoxMask(); return tm; }
        }

        public override string Display
        {
            get
            {
                // Only when a mask is set, the text is trimmed, every ".." is removed and one
                // trailing dot is cut. E.g. "12.3.." becomes "12.3". Null or empty text passes
                // through unchanged.
                string display = base.Display;
                if (display != null && display != "")
                {
                    // 0 - pozor pri filtrovani nastavujee DisplayString aji na procenta..
                    if (!string.IsNullOrEmpty(maska))
                    {
                        display = display.Trim();
                        display = display.Replace("..", "");
                        if (display.EndsWith("."))
                            display = display.Substring(0, display.Length - 1);
                    }
                }
                return display;
            }
            set { base.Display = value; }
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
        private void InitializeComponent()
        {
            //
            // DDCiselnikTypuPis
            //
            this.components = new System.ComponentModel.Container();

        }
        #endregion
		/// <summary>
		/// Holds uzivNazev after initialization. Nothing in this class reads it.
		/// </summary>
		private string detailfield2;

		public string DetailField2 {
			get { return detailfield2; }
			set { detailfield2 = value; }
		}
	}
}
