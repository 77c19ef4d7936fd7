/*
 * OK/Cancel dialog holding two code-list pickers. Choosing a value in ciselnikStredisko passes its
 * key to ciselnikHOM.IDStredisko, so the HOM picker follows the chosen stredisko.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Report
{
    public class frmVyberX : frmOkZrus
    {
        /// <summary>
        /// Public fields, so code holding the form can read both pickers after the dialog closes.
        /// </summary>
        public CYVETO.WinControls.Ciselniky.CiselnikHOM ciselnikHOM;
        public CYVETO.WinControls.Ciselniky.CiselnikStrediskoX ciselnikStredisko;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmVyberX()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // ReadLookups runs after InitializeComponent, once both pickers exist.
            this.ReadLookups();
            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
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
        private void InitializeComponent()
        {
            this.ciselnikHOM = new CYVETO.WinControls.Ciselniky.CiselnikHOM();
            this.ciselnikStredisko = new CYVETO.WinControls.Ciselniky.CiselnikStrediskoX();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(92, 9);
            this.btnOK.Visible = true;
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(172, 9);
            this.btnZrus.Visible = true;
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 208);
            this.DolniPanel.Size = new System.Drawing.Size(344, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ciselnikHOM,
            this.ciselnikStredisko});
            this.HorniPanel.Size = new System.Drawing.Size(344, 208);
            this.HorniPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.HorniPanel_Paint);
            // 
            // ciselnikHOM
            // 
            this.ciselnikHOM.DetailField = "nazev";
            this.ciselnikHOM.DisplayField = "hom";
            this.ciselnikHOM.Enabled = false;
            this.ciselnikHOM.KeyField = "id";
            this.ciselnikHOM.Location = new System.Drawing.Point(48, 112);
            this.ciselnikHOM.Name = "ciselnikHOM";
            this.ciselnikHOM.Size = new System.Drawing.Size(264, 20);
            this.ciselnikHOM.TabIndex = 22;
            // 
            // ciselnikStredisko
            // 
            this.ciselnikStredisko.DetailField = "nazev";
            this.ciselnikStredisko.DisplayField = "cislo";
            this.ciselnikStredisko.KeyField = "id";
            this.ciselnikStredisko.Location = new System.Drawing.Point(48, 80);
            this.ciselnikStredisko.Name = "ciselnikStredisko";
            this.ciselnikStredisko.Povinne = true;
            this.ciselnikStredisko.Size = new System.Drawing.Size(264, 20);
            this.ciselnikStredisko.TabIndex = 20;
            this.ciselnikStredisko.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.ciselnikStredisko_AfterKeyChangeEvent);
            // 
            // frmVyber
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
            this.Name = "frmVyber";
            this.Size = new System.Drawing.Size(344, 248);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Fires on each key change of ciselnikStredisko and copies the new key into ciselnikHOM.
        /// The HOM picker itself is created disabled in InitializeComponent.
        /// </summary>
        private void ciselnikStredisko_AfterKeyChangeEvent(object sender, string newKey)
        {
            ciselnikHOM.IDStredisko = newKey;
            
        }

        private void HorniPanel_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}
