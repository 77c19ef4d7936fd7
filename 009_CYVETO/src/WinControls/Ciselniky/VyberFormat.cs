/*
 * A paper-format chooser with two radio buttons, A4 and A3, inside a group box; A4 is checked by
 * default. The buttons are public, so the hosting form reads their state directly, and the control
 * itself has no selection logic.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
	public class VyberFormat : System.Windows.Forms.UserControl
	{
		private CYVETO.WinControls.Basic.AvGroupBox groupBox1;
        public CYVETO.WinControls.Basic.AvRadioButton rbtA3;
        public CYVETO.WinControls.Basic.AvRadioButton rbtA4;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VyberFormat()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.rbtA3 = new CYVETO.WinControls.Basic.AvRadioButton();
            this.rbtA4 = new CYVETO.WinControls.Basic.AvRadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.rbtA3,
																				   this.rbtA4});
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(64, 58);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Formát";
			// 
			// rbtA3
			// 
			this.rbtA3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.rbtA3.Location = new System.Drawing.Point(8, 32);
			this.rbtA3.Name = "rbtA3";
			this.rbtA3.Size = new System.Drawing.Size(40, 24);
			this.rbtA3.TabIndex = 1;
			this.rbtA3.Text = "A3";
			// 
			// rbtA4
			// 
			this.rbtA4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.rbtA4.CYVETOChecked = true;
			this.rbtA4.Location = new System.Drawing.Point(8, 13);
			this.rbtA4.Name = "rbtA4";
			this.rbtA4.Size = new System.Drawing.Size(40, 24);
			this.rbtA4.TabIndex = 0;
			this.rbtA4.TabStop = true;
			this.rbtA4.Text = "A4";
			// 
			// VyberFormat
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1});
			this.Name = "VyberFormat";
			this.Size = new System.Drawing.Size(64, 58);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
