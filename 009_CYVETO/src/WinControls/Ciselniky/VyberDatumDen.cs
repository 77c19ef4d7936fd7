/*
 * A date-filter control: the user picks either a single day, using only txtOd, or a range from
 * txtOd to txtDo. The radio-button handlers enable or disable the end-date box, and
 * GetFilterCriteria turns the current choice into a readable filter description.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
	public class VyberDatumDen : System.Windows.Forms.UserControl
	{
		private CYVETO.WinControls.Basic.AvGroupBox groupBox1;
		public CYVETO.WinControls.Basic.AvRadioButton rbtDen;
		public CYVETO.WinControls.Basic.AvRadioButton rbtOdDo;
		public CYVETO.WinControls.Basic.AvTextBoxDatum txtOd;
		public CYVETO.WinControls.Basic.AvTextBoxDatum txtDo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VyberDatumDen()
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
			this.txtDo = new CYVETO.WinControls.Basic.AvTextBoxDatum();
			this.txtOd = new CYVETO.WinControls.Basic.AvTextBoxDatum();
			this.rbtOdDo = new CYVETO.WinControls.Basic.AvRadioButton();
			this.rbtDen = new CYVETO.WinControls.Basic.AvRadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.txtDo,
																				   this.txtOd,
																				   this.rbtOdDo,
																				   this.rbtDen});
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(192, 64);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Datum";
			// 
			// txtDo
			// 
			this.txtDo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.txtDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtDo.Location = new System.Drawing.Point(104, 40);
			this.txtDo.Name = "txtDo";
			this.txtDo.Size = new System.Drawing.Size(80, 21);
			this.txtDo.TabIndex = 3;
			this.txtDo.TabStop = false;
			// 
			// txtOd
			// 
			this.txtOd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtOd.Location = new System.Drawing.Point(8, 40);
			this.txtOd.Name = "txtOd";
			this.txtOd.Size = new System.Drawing.Size(80, 21);
			this.txtOd.TabIndex = 2;
			this.txtOd.TabStop = false;
			// 
			// rbtOdDo
			// 
			this.rbtOdDo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.rbtOdDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.rbtOdDo.CYVETOChecked = true;
			this.rbtOdDo.Location = new System.Drawing.Point(104, 13);
			this.rbtOdDo.Name = "rbtOdDo";
			this.rbtOdDo.Size = new System.Drawing.Size(64, 24);
			this.rbtOdDo.TabIndex = 1;
			this.rbtOdDo.TabStop = true;
			this.rbtOdDo.Text = "Od - do";
			this.rbtOdDo.CheckedChanged += new System.EventHandler(this.rbtOdDo_CheckedChanged);
			// 
			// rbtDen
			// 
			this.rbtDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.rbtDen.Location = new System.Drawing.Point(8, 13);
			this.rbtDen.Name = "rbtDen";
			this.rbtDen.Size = new System.Drawing.Size(64, 24);
			this.rbtDen.TabIndex = 0;
			this.rbtDen.Text = "Den";
			this.rbtDen.CheckedChanged += new System.EventHandler(this.rbtDen_CheckedChanged);
			// 
			// VyberDatumDen
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1});
			this.Name = "VyberDatumDen";
			this.Size = new System.Drawing.Size(192, 64);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Both handlers ignore whether their button was checked or unchecked and always set a
		/// fixed state.
		/// </summary>
		private void rbtDen_CheckedChanged(object sender, System.EventArgs e)
		{
			txtDo.Enabled = false;
		}

		private void rbtOdDo_CheckedChanged(object sender, System.EventArgs e)
		{
			txtDo.Enabled = true;
		}

		/// <summary>
		/// Returns "Den = &lt;date&gt;" or "Od = &lt;date&gt; Do = &lt;date&gt;", formatted by
		/// CYVETOToShortDateString(true), and throws when neither button is checked.
		/// </summary>
		public string GetFilterCriteria()
		{
			if (rbtDen.CYVETOChecked)
			{
			  // In day mode the single date comes from txtOd.
			  return "Den = " + txtOd.Datum.ToDateTime().CYVETOToShortDateString(true);
			}
			else if (rbtOdDo.CYVETOChecked)
			{
			  return "Od = " + txtOd.Datum.ToDateTime().CYVETOToShortDateString(true) +
					" Do = " + txtDo.Datum.ToDateTime().CYVETOToShortDateString(true);
			}
			else
				throw new Exception(this.ToString() + "chyba");
		}
    }
}
