using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
	public class VyberRozFormuSestavy : System.Windows.Forms.UserControl
	{
		private CYVETO.WinControls.Basic.AvGroupBox groupBox1;
		public CYVETO.WinControls.Basic.AvRadioButton rbtRealne;
		public CYVETO.WinControls.Basic.AvRadioButton rbtNasazene;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// False matches the designer layout, which is 120x58 with rbtRealne below rbtNasazene.
		/// </summary>
		private bool vodorovne = false;

		public VyberRozFormuSestavy()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Vlastnosti controlu
		/// <summary>
		/// Switches between a stacked layout and a single-row layout by resizing the control and
		/// moving only rbtRealne; rbtNasazene stays at (8, 13).
		/// </summary>
		public bool Vodorovne
		{
			get { return vodorovne;	}
			set 
			{
				// Setting the same value again returns early, so the size and position are not
				// reapplied.
				if(vodorovne == value)
					return;
				vodorovne = value;
				if(vodorovne)
				{
					// In the row layout rbtRealne moves to y 13, the same row as rbtNasazene, and
					// the control becomes wider and shorter.
					this.Size = new Size(232, 40);
					rbtRealne.Location = new Point(120, 13);
				}
				else
				{
					// Restores the designer's stacked size and position.
					this.Size = new Size(120, 58);
					rbtRealne.Location = new Point(8, 32);
				}
			}
		}
		#endregion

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
			this.rbtRealne = new CYVETO.WinControls.Basic.AvRadioButton();
			this.rbtNasazene = new CYVETO.WinControls.Basic.AvRadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.rbtRealne,
																				   this.rbtNasazene});
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(120, 58);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Forma sestavy";
			// 
			// rbtRealne
			// 
			this.rbtRealne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.rbtRealne.Location = new System.Drawing.Point(8, 32);
			this.rbtRealne.Name = "rbtRealne";
			this.rbtRealne.TabIndex = 1;
			this.rbtRealne.Text = "Reálné částky";
			// 
			// rbtNasazene
			// 
			this.rbtNasazene.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.rbtNasazene.CYVETOChecked = true;
			this.rbtNasazene.Location = new System.Drawing.Point(8, 13);
			this.rbtNasazene.Name = "rbtNasazene";
			this.rbtNasazene.Size = new System.Drawing.Size(108, 24);
			this.rbtNasazene.TabIndex = 0;
			this.rbtNasazene.TabStop = true;
			this.rbtNasazene.Text = "Nasazené částky";
			// 
			// VyberRozFormuSestavy
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1});
			this.Name = "VyberRozFormuSestavy";
			this.Size = new System.Drawing.Size(120, 58);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
    }
}
