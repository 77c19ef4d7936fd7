namespace CYVETO.WinControls.Custom
{
    partial class AvRWGrid2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.avPanel1 = new CYVETO.WinControls.Basic.AvPanel();
            this.vnitrniGrid = new CYVETO.WinControls.Custom.AvGridView();
            this.toolStrip1 = new CYVETO.WinControls.Basic.AvToolBar();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.avPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vnitrniGrid)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // avPanel1
            // 
            this.avPanel1.Controls.Add(this.vnitrniGrid);
            this.avPanel1.Controls.Add(this.toolStrip1);
            this.avPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avPanel1.Location = new System.Drawing.Point(0, 0);
            this.avPanel1.Name = "avPanel1";
            this.avPanel1.Size = new System.Drawing.Size(430, 191);
            this.avPanel1.TabIndex = 0;
            // 
            // vnitrniGrid
            // 
            this.vnitrniGrid.AllowUserToAddRows = false;
            this.vnitrniGrid.AllowUserToDeleteRows = false;
            this.vnitrniGrid.AllowUserToOrderColumns = true;
            this.vnitrniGrid.AutoResizeColumnsOnCreation = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.vnitrniGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.vnitrniGrid.ColumnHeadersHeight = 21;
            this.vnitrniGrid.CreateColumnsOnDataSourceChanged = false;
            this.vnitrniGrid.CurrentAvCiselnikDataRow = null;
            this.vnitrniGrid.DataColumnForDetail = null;
            this.vnitrniGrid.DefaultCellColor = System.Drawing.Color.White;
            this.vnitrniGrid.DefaultColumnHeight = 21;
            this.vnitrniGrid.DefaultColumnHeightForAvCiselnik = 21;
            this.vnitrniGrid.DefaultDecimalValues = "ON ";
            this.vnitrniGrid.DefaultEmptyValueForDec = 0;
            this.vnitrniGrid.DefaultEmptyValueForInt32 = 0;
            this.vnitrniGrid.DefaultReadOnlyColor = System.Drawing.Color.WhiteSmoke;
            this.vnitrniGrid.DefaultRowHeight = 21;
            this.vnitrniGrid.DetailsVisible = false;
            this.vnitrniGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vnitrniGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.vnitrniGrid.EmptyGuidValue = "";
            this.vnitrniGrid.Location = new System.Drawing.Point(0, 0);
            this.vnitrniGrid.Name = "vnitrniGrid";
            this.vnitrniGrid.ReadOnlyCon = null;
            this.vnitrniGrid.RowHeadersWidth = 21;
            this.vnitrniGrid.RowsCountForAutoSizeColumns = 20;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.vnitrniGrid.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.vnitrniGrid.RowTemplate.Height = 21;
            this.vnitrniGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.vnitrniGrid.Size = new System.Drawing.Size(430, 166);
            this.vnitrniGrid.Styles = null;
            this.vnitrniGrid.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 166);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.PopiskyVzdy = false;
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(430, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(86, 22);
            this.toolStripLabel1.Text = "toolStripLabel1";
            // 
            // AvRWGrid2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.avPanel1);
            this.Name = "AvRWGrid2";
            this.Size = new System.Drawing.Size(430, 191);
            this.avPanel1.ResumeLayout(false);
            this.avPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vnitrniGrid)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CYVETO.WinControls.Basic.AvPanel avPanel1;
        private AvGridView vnitrniGrid;
        private CYVETO.WinControls.Basic.AvToolBar toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;


    }
}
