/*
 * Wraps frmScanner so a document can be scanned without a visible form. The constructor shows the
 * form fully transparent, and SelectScanner should succeed before ScanDocument is called. A failed
 * selection closes the form and shows an error box.
 */
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.BasicForms;
using System.Windows.Forms;

namespace CYVETO.WinControls.Utils
{
	public class Scanner
	{
        private frmScanner fScanner = null;
        private PraAgenda agenda = null;
        private bool showWindow = false;
        private bool scannerSelected = false;
        public Scanner(PraAgenda agenda, bool showWindow) {
            this.scannerSelected = false;
            this.showWindow = showWindow;
            this.agenda = agenda;
            // Passing false for showDialog selects the branch in frmScanner that saves each scan
            // straight to a JPEG file.
            this.fScanner = new frmScanner(agenda, false);
            this.fScanner.ShowAsForm(agenda);
            // The form is shown but made fully transparent, so the user never sees it.
            this.fScanner.Thisform.Opacity = 0.0;
        }

        public bool SelectScanner() {
            bool res = fScanner.SelectScanner();
            this.scannerSelected = res;
            if(!scannerSelected) {
                fScanner.Thisform.Close();
			    AvMessageBox.Show("Nenalezen žádný aktivní scanner.","Skenování dokumentu",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            return res;
        }

        /// <summary>
        /// The images do not exist yet when this returns. They arrive later through the form's
        /// message filter.
        /// </summary>
        public bool ScanDocument() {
            bool res = false;
            
            res = fScanner.ScanDocument();
            
            return res;
        }

        public bool ScannerSelected {
            get {
                return this.scannerSelected;
            }
            // The setter is protected, so only this class and its subclasses can change the flag.
            protected set {
                this.scannerSelected = value;
            }
        }
	}
}
