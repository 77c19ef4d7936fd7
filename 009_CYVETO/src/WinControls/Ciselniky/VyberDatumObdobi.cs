/*
 * A period-selection control: the user chooses either a period from the combo box or a specific
 * date. Nacti must be called to fill the combo box from the database, and the radio buttons keep
 * exactly one of the two inputs enabled, with the period list active by default.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
	public class VyberDatumObdobi : System.Windows.Forms.UserControl
	{
		private CYVETO.WinControls.Basic.AvGroupBox groupBox1;
		public CYVETO.WinControls.Basic.AvRadioButton rbtDatum;
		public CYVETO.WinControls.Basic.AvRadioButton rbtVybrane;
		public CYVETO.WinControls.Basic.AvTextBoxDatum txtDatum;
		public cbActualObdobi cbActualObdobi1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VyberDatumObdobi()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Loads the distinct periods of the session's accounting year that are unclosed or equal
		/// to the current period. The session ID and accounting-year ID are concatenated into the
		/// query between doubled single quotes.
		/// </summary>
		public void Nacti()
		{
			cbActualObdobi1.NactiData("cActualObdobi",
				"obdobi",
				"obdobi",
				"select DISTINCT obdobi FROM cUcObdobi where (uzavreno is null or obdobi = dbo.fnc_GetAktualObdobi(''" + Session.Current.ID.ToString() + "'')) and cUcetniRok_id = ''" + Session.Current.CUcetniRok_id.ToString() + "''");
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
			this.cbActualObdobi1 = new CYVETO.WinControls.Ciselniky.cbActualObdobi();
			this.txtDatum = new CYVETO.WinControls.Basic.AvTextBoxDatum();
			this.rbtDatum = new CYVETO.WinControls.Basic.AvRadioButton();
			this.rbtVybrane = new CYVETO.WinControls.Basic.AvRadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.cbActualObdobi1,
																				   this.txtDatum,
																				   this.rbtDatum,
																				   this.rbtVybrane});
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(160, 64);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Období";
			// 
			// cbActualObdobi1
			// 
			this.cbActualObdobi1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbActualObdobi1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cbActualObdobi1.Location = new System.Drawing.Point(9, 37);
			this.cbActualObdobi1.Name = "cbActualObdobi1";
			this.cbActualObdobi1.Size = new System.Drawing.Size(59, 21);
			this.cbActualObdobi1.TabIndex = 4;
			// 
			// txtDatum
			// 
			this.txtDatum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.txtDatum.Enabled = false;
			this.txtDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtDatum.Location = new System.Drawing.Point(72, 37);
			this.txtDatum.Name = "txtDatum";
			this.txtDatum.Size = new System.Drawing.Size(80, 21);
			this.txtDatum.TabIndex = 3;
			this.txtDatum.TabStop = false;
			// 
			// rbtDatum
			// 
			this.rbtDatum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.rbtDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.rbtDatum.Location = new System.Drawing.Point(96, 13);
			this.rbtDatum.Name = "rbtDatum";
			this.rbtDatum.Size = new System.Drawing.Size(56, 24);
			this.rbtDatum.TabIndex = 1;
			this.rbtDatum.Text = "Datum";
			this.rbtDatum.CheckedChanged += new System.EventHandler(this.rbtDatum_CheckedChanged);
			// 
			// rbtVybrane
			// 
			this.rbtVybrane.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.rbtVybrane.CYVETOChecked = true;
			this.rbtVybrane.Location = new System.Drawing.Point(8, 13);
			this.rbtVybrane.Name = "rbtVybrane";
			this.rbtVybrane.Size = new System.Drawing.Size(64, 24);
			this.rbtVybrane.TabIndex = 0;
			this.rbtVybrane.TabStop = true;
			this.rbtVybrane.Text = "Vybrané";
			this.rbtVybrane.CheckedChanged += new System.EventHandler(this.rbtVybrane_CheckedChanged);
			// 
			// VyberDatumObdobi
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1});
			this.Name = "VyberDatumObdobi";
			this.Size = new System.Drawing.Size(160, 64);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The designer checks Vybrané at start and disables txtDatum, so these handlers only
		/// matter once the user switches.
		/// </summary>
		private void rbtVybrane_CheckedChanged(object sender, System.EventArgs e)
		{
			cbActualObdobi1.Enabled = true;
			txtDatum.Enabled = false;
		}

		private void rbtDatum_CheckedChanged(object sender, System.EventArgs e)
		{
			cbActualObdobi1.Enabled = false;
			txtDatum.Enabled = true;
		}
	}
}
