namespace CYVETO.WinControls.CiselnikyWhere 
{
    partial class TextBoxIntWhere
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private CYVETO.WinControls.Filter.cmdWhereOperators cmdWhereOperators;
        private CYVETO.WinControls.Basic.AvTextBoxInt txtOd;
        private CYVETO.WinControls.Basic.AvTextBoxInt txtDo;
        private CYVETO.WinControls.Basic.AvLabel lblOdDo;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        #region Ronen kod designeru

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TextBoxIntWhere));
            this.lblOdDo = new CYVETO.WinControls.Basic.AvLabel();
            this.txtOd = new CYVETO.WinControls.Basic.AvTextBoxInt();
            this.cmdWhereOperators = new CYVETO.WinControls.Filter.cmdWhereOperators();
            this.txtDo = new CYVETO.WinControls.Basic.AvTextBoxInt();
            this.SuspendLayout();
            // 
            // lblOdDo
            // 
            this.lblOdDo.Location = new System.Drawing.Point(250, 4);
            this.lblOdDo.Name = "lblOdDo";
            this.lblOdDo.Size = new System.Drawing.Size(8, 13);
            this.lblOdDo.TabIndex = 3;
            this.lblOdDo.Text = "-";
            // 
            // txtOd
            // 
            this.txtOd.Location = new System.Drawing.Point(88, 0);
            this.txtOd.Name = "txtOd";
            this.txtOd.Size = new System.Drawing.Size(150, 20);
            this.txtOd.TabIndex = 0;
            this.txtOd.Text = "";
            this.txtOd.TextChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            // 
            // cmdWhereOperators
            // 
            this.cmdWhereOperators.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdWhereOperators.DropDownWidth = 120;
            this.cmdWhereOperators.Name = "cmdWhereOperators";
            this.cmdWhereOperators.Size = new System.Drawing.Size(80, 21);
            this.cmdWhereOperators.TabIndex = 2;
            this.cmdWhereOperators.SelectedIndexChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            // 
            // txtDo
            // 
            this.txtDo.Location = new System.Drawing.Point(266, 0);
            this.txtDo.Name = "txtDo";
            this.txtDo.Size = new System.Drawing.Size(150, 20);
            this.txtDo.TabIndex = 1;
            this.txtDo.Text = "";
            this.txtDo.TextChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            // 
            // TextBoxIntWhere
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblOdDo,
            this.cmdWhereOperators,
            this.txtDo,
            this.txtOd});
            this.Name = "TextBoxIntWhere";
            this.Size = new System.Drawing.Size(444, 21);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
