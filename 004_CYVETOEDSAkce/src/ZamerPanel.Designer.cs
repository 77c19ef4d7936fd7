namespace CYVETO.EDS.Akce
{
    partial class ZamerPanel
    {
        private void InitializeComponent()
        {
            this.txtZamer = new CYVETO.WinControls.Basic.AvTextBox();
            this.SuspendLayout();
            // 
            // txtZamer
            // 
            this.txtZamer.AcceptsReturn = true;
            this.txtZamer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtZamer.Location = new System.Drawing.Point(0, 0);
            this.txtZamer.MaxLength = 8000;
            this.txtZamer.Multiline = true;
            this.txtZamer.Name = "txtZamer";
            this.txtZamer.NenastavovatNahodnouHodnotu = false;
            this.txtZamer.ObjektVyplneneHodnoty = null;
            this.txtZamer.Size = new System.Drawing.Size(581, 150);
            this.txtZamer.TabIndex = 0;
            // 
            // ZamerPanel
            // 
            this.Controls.Add(this.txtZamer);
            this.Name = "ZamerPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CYVETO.WinControls.Basic.AvTextBox txtZamer;
    }
}
