/*
 * A fixed-size dialog with three checkboxes that selects which bulk data transfer tests to run:
 * DataSet, DataTable and the older CYVETODataProviderReturnValue way. The caller shows it modally
 * and then reads RunDataSet, RunDataTable and RunOld. Each of these is true only when the dialog
 * closed through OK and its box is checked.
 */
using System;
using System.Windows.Forms;

namespace CYVETO.Client
{
    /// <summary>
    /// Vyber testu prenosu velkeho mnozstvi dat (DataSet, DataTable, stary zpusob); po OK se spusti zaskrtnute.
    /// </summary>
    public class TestPrenos : Form
    {
        private CheckBox chkDataSet;
        private CheckBox chkDataTable;
        private CheckBox chkOld;
        private Button btnOk;
        private Button btnZrus;

        public TestPrenos()
        {
            this.chkDataSet = new CheckBox();
            this.chkDataTable = new CheckBox();
            this.chkOld = new CheckBox();
            this.btnOk = new Button();
            this.btnZrus = new Button();

            this.chkDataSet.Text = "Nový způsob - DataSet";
            // DataSet and DataTable start checked and the old way unchecked, so pressing OK
            // without changes runs the two new tests.
            this.chkDataSet.Checked = true;
            this.chkDataSet.SetBounds(12, 12, 260, 22);
            this.chkDataTable.Text = "Nový způsob - DataTable";
            this.chkDataTable.Checked = true;
            this.chkDataTable.SetBounds(12, 38, 260, 22);
            this.chkOld.Text = "Starý způsob - CYVETODataProviderReturnValue";
            this.chkOld.SetBounds(12, 64, 300, 22);

            this.btnOk.Text = "OK";
            // Setting DialogResult on the button makes a click close the modal dialog with that
            // result, which is what the Run properties test.
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.SetBounds(156, 100, 75, 23);
            this.btnZrus.Text = "Zrušit";
            this.btnZrus.DialogResult = DialogResult.Cancel;
            this.btnZrus.SetBounds(237, 100, 75, 23);

            this.Text = "Test přenosu DataSetu přes WCF";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new System.Drawing.Size(324, 135);
            // Enter acts as OK and Esc as Zrušit, so keyboard closing sets the same results as the
            // buttons.
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnZrus;
            this.Controls.AddRange(new Control[] { this.chkDataSet, this.chkDataTable, this.chkOld, this.btnOk, this.btnZrus });
        }

        public bool RunDataSet
        {
            // Read before the dialog closes, after Zrušit or after closing by the title bar,
            // DialogResult is not OK and every Run property is false regardless of the checkboxes.
            get { return this.DialogResult == DialogResult.OK && this.chkDataSet.Checked; }
        }

        public bool RunDataTable
        {
            get { return this.DialogResult == DialogResult.OK && this.chkDataTable.Checked; }
        }

        public bool RunOld
        {
            get { return this.DialogResult == DialogResult.OK && this.chkOld.Checked; }
        }
    }
}
