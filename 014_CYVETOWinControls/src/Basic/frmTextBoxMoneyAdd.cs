/*
 * Small tool window for entering an amount in an AvTextBoxMoney. ZobrazSe positions the window and
 * shows it without blocking. Return, Tab or leaving the box store the box's Hodnota, set
 * VemSiHodnotu and close; Escape just closes. Callers read Hodnota and VemSiHodnotu afterwards.
 */
using System;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Basic
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class frmTextBoxMoneyAdd : CYVETO.WinControls.Basic.AvForm
	{
		private CYVETO.WinControls.Basic.AvTextBoxMoney avTextBoxMoney;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CYVETO.CYVETOFramework.DBDecimal hodnota = 0;
		/// <summary>
		/// Cleared in Closing. After that the VemSiHodnotu setter ignores assignments, so a
		/// LostFocus raised after Closing cannot set it to true; NastavVemSiHodnotu bypasses this.
		/// </summary>
		private bool muzesNastavovatVemSiHodnotu = true;
		private bool vemSiHodnotu = false;
	
		public frmTextBoxMoneyAdd()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.avTextBoxMoney.PovolPridavatVNovymTextBoxu = false;
			ShowInTaskbar = false;

			this.avTextBoxMoney.KeyUp += new KeyEventHandler(this.avTextBoxMoney_KeyUp);
			this.avTextBoxMoney.LostFocus += new EventHandler(this.avTextBoxMoney_LostFocus);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTextBoxMoneyAdd_Closing);
		}

		public void NastavMasku(string mask)
		{
			this.avTextBoxMoney.Mask = mask;
		}

		public DBDecimal Hodnota
		{
			get { return this.hodnota; }
		}

		public bool VemSiHodnotu 
		{
			get {return this.vemSiHodnotu;}
			set
			{
				if (muzesNastavovatVemSiHodnotu)
					this.vemSiHodnotu = value;
			}
		}

		public void NastavVemSiHodnotu(bool jak)
		{
			this.vemSiHodnotu = jak;
		}

		#region Události
		private void frmTextBoxMoneyAdd_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.muzesNastavovatVemSiHodnotu = false;
		}

		void avTextBoxMoney_KeyUp(object sender, KeyEventArgs e)
		{
			// Keys other than Return, Tab and Escape are marked handled on key up.
			if (e.KeyCode == Keys.Return || e.KeyCode== Keys.Tab)
			{
				this.hodnota = this.avTextBoxMoney.Hodnota;
				this.VemSiHodnotu= true;
				Close();
			}
			else
				if (e.KeyCode== Keys.Escape)
			{
				Close();
			}
			else
				e.Handled = true;
		}

		void avTextBoxMoney_LostFocus(object sender, EventArgs e)
		{
			// Leaving the box counts as confirmation and stores the value just as Return does.
			this.hodnota = this.avTextBoxMoney.Hodnota;
			this.VemSiHodnotu= true;

			Close();
		}
		#endregion

		public void ZobrazSe(int x,int y,int sirka)
		{
			int UpVersion = 20;
			if (CYVETO.WinControls.Basic.AvStyle.MaXPStyleZelenou())
				UpVersion = 15;

			this.Width = sirka + 4;

			// Int32.MinValue in either coordinate centres the window; other negative values are
			// clamped to 0. For x=100, y=200 and sirka=150, the window gets Width 154, Left 102
			// and Top 180, or Top 185 under the green XP style.
			if (x == Int32.MinValue || y == Int32.MinValue)
				StartPosition = FormStartPosition.CenterScreen;
			else
			{
				if (x < 0)
					x = 0;
				if (y < 0)
					y = 0;

				StartPosition = FormStartPosition.Manual;
				this.Left = x + 2;
				this.Top = y - UpVersion;
			}

			this.Show();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.avTextBoxMoney = new CYVETO.WinControls.Basic.AvTextBoxMoney();
			this.SuspendLayout();
			// 
			// avTextBoxMoney
			// 
			this.avTextBoxMoney.BackColor = System.Drawing.Color.LightYellow;
			this.avTextBoxMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.avTextBoxMoney.Dock = System.Windows.Forms.DockStyle.Fill;
			this.avTextBoxMoney.Location = new System.Drawing.Point(0, 0);
			this.avTextBoxMoney.Name = "avTextBoxMoney";
			this.avTextBoxMoney.RozsahHodnot = CYVETO.WinControls.Basic.AvTextBoxMoney.KladneZaporneOboji.Oboji;
			this.avTextBoxMoney.Size = new System.Drawing.Size(202, 20);
			this.avTextBoxMoney.TabIndex = 0;
			this.avTextBoxMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// frmTextBoxMoneyAdd
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(202, 20);
			this.Controls.Add(this.avTextBoxMoney);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmTextBoxMoneyAdd";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Přičtení/odečtení částky";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
