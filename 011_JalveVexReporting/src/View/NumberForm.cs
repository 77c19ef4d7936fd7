/*
 * Builds a fixed-size modal dialog with a label, one NumericUpDown and OK and Storno buttons.
 * Derived dialogs set the texts and the number's range through the protected fields, and read the
 * value through their own properties once the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JalveVex.Reporting.View
{
    // A small dialog asking for one number (base of the page and zoom dialogs).
    public class NumberForm : Form
    {
        protected readonly NumericUpDown number = new NumericUpDown();
        protected readonly Label label = new Label();

        public NumberForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 80);
            label.Location = new Point(10, 12);
            label.Size = new Size(120, 20);
            number.Location = new Point(140, 10);
            number.Size = new Size(110, 20);
            Button ok = new Button();
            ok.Text = "OK";
            // Setting DialogResult lets the button close a modal ShowDialog with that result, with
            // no Click handler needed.
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(94, 45);
            Button cancel = new Button();
            cancel.Text = "Storno";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(175, 45);
            Controls.AddRange(new Control[] { label, number, ok, cancel });
            // Enter presses OK and Escape presses Storno.
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
