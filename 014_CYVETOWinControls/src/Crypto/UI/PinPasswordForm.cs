/*
 * A fixed-size modal dialog asks for the password of a certificate file. OK and Cancel close it
 * through their DialogResult values, and Enter and Escape reach those buttons through AcceptButton
 * and CancelButton. After the dialog closes, the caller reads Password, which gives the typed text
 * only when the dialog ended with OK.
 */
using System;
using System.Windows.Forms;

namespace CYVETO.WinControls.Crypto.UI
{
    /// <summary>
    /// Dotaz na heslo (PIN) k souboru s certifikatem (*.pfx, *.p12); Password je zadane heslo, po zruseni null.
    /// </summary>
    public class PinPasswordForm : Form
    {
        private Label lblHeslo;
        private TextBox txtHeslo;
        private Button btnOk;
        private Button btnZrus;

        public PinPasswordForm()
        {
            this.lblHeslo = new Label();
            this.txtHeslo = new TextBox();
            this.btnOk = new Button();
            this.btnZrus = new Button();

            this.lblHeslo.Text = "Heslo (PIN) k certifikátu:";
            this.lblHeslo.SetBounds(12, 12, 260, 18);
            // The typed characters are masked with the system password character, but the Text
            // property still returns them in plain form.
            this.txtHeslo.UseSystemPasswordChar = true;
            this.txtHeslo.SetBounds(12, 34, 260, 20);

            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.SetBounds(116, 66, 75, 23);
            this.btnZrus.Text = "Zrušit";
            this.btnZrus.DialogResult = DialogResult.Cancel;
            this.btnZrus.SetBounds(197, 66, 75, 23);

            this.Text = "Certifikát";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new System.Drawing.Size(284, 101);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnZrus;
            this.Controls.AddRange(new Control[] { this.lblHeslo, this.txtHeslo, this.btnOk, this.btnZrus });
        }

        public string Password
        {
            // An empty string means the user confirmed an empty password, and null means the
            // dialog was cancelled or has not yet closed with OK. Callers can therefore tell the
            // two cases apart.
            get { return this.DialogResult == DialogResult.OK ? this.txtHeslo.Text : null; }
        }
    }
}
