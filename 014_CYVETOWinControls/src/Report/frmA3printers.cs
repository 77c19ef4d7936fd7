/*
 * Dialog that lists printer names and, on confirmation, makes the chosen one the default printer
 * through Utility.SetDefaultPrinter. SetPrinters must fill the list before the dialog is shown.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Vyber vychozi tiskarny z tiskaren, ktere umi tisk ve formatu A3; OK vybranou tiskarnu nastavi jako vychozi.
    /// </summary>
    public class frmA3printers : CYVETO.WinControls.BasicForms.frmOkZrus
    {
        private CYVETO.WinControls.Basic.AvListBox lbTiskarny;

        public frmA3printers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Naplni seznam tiskaren (klice i hodnoty jsou jmena tiskaren) a vybere prvni.
        /// </summary>
        public void SetPrinters(Hashtable names)
        {
            lbTiskarny.Items.Clear();
            // Only the Hashtable's values are used, sorted alphabetically. Each value is cast to
            // string in the loop, so a non-string value throws.
            ArrayList jmena = new ArrayList(names.Values);
            jmena.Sort();
            foreach (string jmeno in jmena)
                lbTiskarny.Items.Add(jmeno);
            if (lbTiskarny.Items.Count > 0)
                lbTiskarny.SelectedIndex = 0;
        }

        public override bool CheckControl()
        {
            // OK is allowed only with a selected printer and when the base checks also pass.
            return lbTiskarny.SelectedItem != null && base.CheckControl();
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            // The base handler runs first, and the default printer is changed afterwards.
            base.btnOK_Click(sender, e);
            if (lbTiskarny.SelectedItem != null)
                Utility.SetDefaultPrinter(lbTiskarny.SelectedItem.ToString());
        }

        private void InitializeComponent()
        {
            this.lbTiskarny = new CYVETO.WinControls.Basic.AvListBox();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTiskarny
            // 
            this.lbTiskarny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTiskarny.Name = "lbTiskarny";
            this.lbTiskarny.TabIndex = 0;
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.lbTiskarny);
            // 
            // frmA3printers
            // 
            this.Name = "frmA3printers";
            this.NadpisNadForm = "Tiskárny podporující formát A3";
            this.Size = new System.Drawing.Size(360, 260);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
