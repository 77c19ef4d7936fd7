using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Basic;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.BasicForms {
    /// <summary>
    /// Summary description for DetailFrmDoklad.
    /// </summary>
    public class DetailFrmDoklad : CYVETO.WinControls.Agendy.AvDetailTabProAgendu {
        private System.ComponentModel.Container components = null;

        #region user variables
        private usrDetailRadku2 frmRadek;
        public usrDetailRadku2 FrmRadek {
            get { return frmRadek; }
            set {
                frmRadek = value;
                // Whichever setter runs last decides DetailForm, so setting FrmRadek and FrmRadekG
                // both leaves only the later one in effect.
                this.DetailForm = frmRadek;
            }
        }
        private IusrDetailRadku frmRadekG;
        public IusrDetailRadku FrmRadekG {
            get { return this.frmRadekG; }
            set {
                this.frmRadekG = value;
                this.DetailForm = this.frmRadekG;
            }
        }
        #endregion user variables

        public DetailFrmDoklad() {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only managed disposal releases components; base.Dispose must still run in both
            // cases.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
        }
        #endregion
    }
}
