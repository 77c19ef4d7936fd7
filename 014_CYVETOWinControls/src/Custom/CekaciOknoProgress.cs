using System;
using System.Drawing;
using CYVETO.WinControls.Basic;
using CYVETO.Sys;

namespace CYVETO.WinControls.Custom
{
	public class CekaciOknoProgress : AvForm, CYVETO.CYVETOFramework.Interfaces.IProgressForm, CYVETO.CYVETOFramework.Interfaces.IProgress
	{
		private CYVETO.WinControls.Basic.AvPanel PsaciPanel;
		public CYVETO.WinControls.Basic.AvLabel lblInfo;
		public CYVETO.WinControls.Basic.AvLabel lblInfoMain;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.PictureBox pictLanbeVan;
		private System.Windows.Forms.ProgressBar progressBarCelk;
		/// <X>
		/// Required designer variable.
		/// </X>
		private System.ComponentModel.IContainer components = null;



		public CekaciOknoProgress(string main_text, int max)
			: this(main_text, max, true)
		{
		}

		private System.Guid progress_id = System.Guid.NewGuid();

		private bool uzSemSeUkazal = false;
		private bool isHidden = false;
		/// <X>
		/// Vytvori cekaci okno
		/// </X>
		/// <param name="main_text">text, ktery se zobrazi</param>
		/// <param name="topMost">Udava zda okno bude nad vsemy ostatmi, nebo normalne</param>
		/// <param name="max">Udava maximalni hodnotu progress baru, ktery se zobrazi.</param>
		/// <requires>max>=0 && main_text != null</requires> 
		/// <ensures>Zobrazi dany text a progress bar. velikost progress baru bude rovna max. Cekaci okno by mela zustat vsude zobrazeno.</ensures>
		/// <returns>prazdne</returns>
		public CekaciOknoProgress(string main_text, int max, bool topMost)
		{
			InitializeComponent();
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			
			// Centred horizontally and placed a third of the way down the primary screen's working
			// area. This only works because StartPosition is Manual.
			Location = new System.Drawing.Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width/2 - this.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height/3);
			Opacity = 0;
			// For this user type TopMost is left at its default whatever topMost says, and ShowMe
			// fades only to 0.33.
			if (AvTrace.UserType != AvTrace.UserTypeEnum.CYVETOKontroler)
				TopMost = topMost;
			lblInfo.BackColor = Color.FromArgb(0, 78, 152);
			lblInfoMain.BackColor = Color.FromArgb(0, 78, 152);
			pictLanbeVan.BackColor = Color.FromArgb(0, 78, 152);
			
			// MaxCountItems is set before the text, so the item bar has its range before the
			// window first repaints.
			this.MaxCountItems = max;
			CurrentActionText = main_text;
			WinControls.Utils.Utils.AvApplicationDoEvents();
		}

		#region probrane
		public System.Guid Progress_id
		{
			get { return this.progress_id; }
			set { this.progress_id = value; }
		}



		public bool CYVETOInteruptButtonShow
		{
			get
			{
				return this.ControlBox;
			}
			set
			{
				this.ControlBox = value;
			}
		}

		/// <X>
		/// Ukaze cekaci okno
		/// </X>
		/// <returns>prazdne</returns>
		/// <requires>jmeho je okno vytvoreno, nebylo zavreno, ani zavolana HideMe()</requires>
		/// <ensures>cekaci okno je viditelne</ensures>
		public new void ShowMe()
		{
			// The fade only runs on the first show. Later shows reappear at the current opacity.
			if (!uzSemSeUkazal)
				Opacity = 0;
			

			base.Show();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			Refresh();
			if (!uzSemSeUkazal)
			{
				double cilova_opacita = 1;
				if (AvTrace.UserType == AvTrace.UserTypeEnum.CYVETOKontroler)
					cilova_opacita = 0.33;
				// Fades in by 0.15 every 50 ms. For a target of 1 that is 7 steps (about 350 ms).
				// For 0.33 it is 3 steps, ending near 0.45 because the loop overshoots.
				while (Opacity < cilova_opacita)
				{
					Opacity += 0.15;
					Refresh();
					System.Threading.Thread.Sleep(50);
				}
				Refresh();
			}
			uzSemSeUkazal = true;
			CekaciOkno.IsHidden = true;
			WinControls.Utils.Utils.AvApplicationDoEvents();

		}

		/// <X>
		/// Skryje cekaci okno
		/// </X>
		/// <returns>prazdne</returns>
		/// <requires>jmeho je okno vytvoreno a nebylo zavreno</requires>
		/// <ensures>cekaci okno je skryte</ensures>
		public new void HideMe()
		{
			// The item text is cleared before hiding, so a later show does not display a stale
			// item.
			CurrentProgressItemText = "";
			Hide();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			WinControls.Utils.Utils.AvApplicationDoEvents();
		}

		public bool IsHidden
		{
			get
			{
				return isHidden;
			}

			set
			{
					isHidden = value;
					// The setter shows or hides the window straight away. Setting it calls HideMe
					// or ShowMe each time, even when the value does not change.
					if (isHidden) HideMe(); else ShowMe();
					WinControls.Utils.Utils.AvApplicationDoEvents();
			}
		}

		/// <X>
		/// Zavre cekaci okno
		/// </X>
		/// <returns>prazdne</returns>
		/// <requires>okno eiste, nebylo zavreno</requires>
		/// <ensures>cekaci okno je zavrene a neni dal pro nej referenc</ensures>
		public void CloseMe()
		{
			CekaciOkno.IsHidden = false;
			CurrentProgressItemText = "";
			Close();
			WinControls.Utils.Utils.AvApplicationDoEvents();
		}

		/// <X>
		/// Zviditelni/zneviditelni progres bar
		/// </X>
		/// <returns>prazdne</returns>
		/// <requires>okno eiste, okno nebylo zavreno</requires>
		/// <ensures>progress bar je viditelny/neviditelny</ensures>
		public bool ProgessVisible
		{
			get
			{
				return this.progressBar.Visible;
			}
			set
			{				
				this.progressBar.Visible = value;
				// The overall bar only appears when a step count has been set. Maximum 0 (the
				// designer default) keeps it hidden.
				this.progressBarCelk.Visible = value && this.progressBarCelk.Maximum != 0;
			}
		}
		/// <X>
		/// Vrati procentuani vyplneni baru
		/// </X>
		/// <returns>deleni progress</returns>
		/// <requires>okno eiste, okno nebylo zavreno, je nastaveno CurrentProgressItemText</requires>
		public int PercentDoneSteps
		{
			get
			{
				int ret = 0;
				if (MaxCountSteps != 0)
				{
					// Integer division, so the step share is rounded down first. Example:
					// CurrentStep 2 of MaxCountSteps 4 gives 50, then PercentDoneItems 60 / 4 adds
					// 15, for 65.
					ret = 100 * CurrentStep / MaxCountSteps;
					// Adds the current item's progress as a fraction of one step, so the total
					// moves between step boundaries.
					ret += PercentDoneItems/MaxCountSteps;
				}

				return ret;
			}
		}

		/// <X>
		/// Vrati procentuani vyplneni baru
		/// </X>
		/// <returns>deleni progress</returns>
		/// <requires>okno eiste, okno nebylo zavreno, je nastaveno CurrentProgressItemText</requires>
		public int PercentDoneItems
		{
			get
			{
				// Returns 0 when no item maximum is set, which avoids dividing by zero.
				if (MaxCountItems == 0)
					return 0;
				else
					return 100 * CurrentPosition / MaxCountItems;
			}
		}
		/// <X>
		/// Nastavuje maximalni hodnotu vyplnovaci znalosti
		/// </X>
		/// <returns>prazdne</returns>
		/// <requires>okno eiste, okno nebylo zavreno</requires>
		/// <ensures>nastavuje je horni hranici struktury</ensures>
		public int MaxCountSteps
		{
			set
			{
				if (progressBarCelk.Maximum != value)
				{
					progressBarCelk.Maximum = value;
					// Visibility follows the item bar, so a step maximum set while the bars are
					// hidden stays hidden until ProgessVisible is set to true.
					progressBarCelk.Visible = progressBar.Visible && progressBarCelk.Maximum != 0 ;
				}
			}
			get
			{
				return progressBarCelk.Maximum;
			}
		}
		/// <X>
		/// Udava maximalni hodnotu progress baru, ktery se zobrazi.
		/// </X>
		/// <returns>prazdne</returns>
		/// <requires>okno eiste, okno nebylo zavreno</requires>
		/// <ensures>nastavuje je horni hranici struktury</ensures>
		public int MaxCountItems
		{
			set
			{
				if (progressBar.Maximum != value)
					progressBar.Maximum = value;
			}
			get
			{
				return progressBar.Maximum;
			}
		}


		/// <X>
		/// Nastavuje aktualni hodnotu struktury
		/// </X>
		/// <returns>prazdne</returns>
		/// <requires>okno eiste, okno nebylo zavreno</requires>
		/// <ensures>co nastavime, to i je - limitovano strukturou</ensures>
		public int CurrentStep
		{
			set
			{
				try
				{
					if (progressBarCelk.Value != value)
					{
						int newval = value;
						// The value is clamped into Minimum..Maximum before it is assigned.
						if (newval > progressBarCelk.Maximum)
							newval = progressBarCelk.Maximum;
						if (newval < progressBarCelk.Minimum)
							newval = progressBarCelk.Minimum;

						progressBarCelk.Value = newval;
					}
				}
				catch (System.Exception ex)
				{
					// Any failure is shown in the main label instead of being thrown to the
					// caller. The nested try swallows the case where even the label can't be
					// written.
					try
					{
						lblInfoMain.Text = "CP: " + ex.Message;
					}
					catch{}
				}
					
			}
			get
			{
				return progressBarCelk.Value;
			}
		}


		private bool pocitatKrokyAutomaticky=true;
		public bool PocitatKrokyAutomaticky
		{
			get
			{
				return this.pocitatKrokyAutomaticky;
			}
			set
			{
				this.pocitatKrokyAutomaticky = value;
			}
		}

		/// <X>
		/// Nastavuje aktualni hodnotu progress baru
		/// </X>
		/// <returns>prazdne</returns>
		/// <requires>okno eiste, okno nebylo zavreno</requires>
		/// <ensures>co nastavime, to i je - limitovano progress barem</ensures>
		public int CurrentPosition
		{
			set
			{
				try
				{
					if (progressBar.Value != value)
					{
						int newval = value;
						if (newval > progressBar.Maximum)
							newval = progressBar.Maximum;
						if (newval < progressBar.Minimum)
							newval = progressBar.Minimum;
						// Delta is taken after clamping, so a value past Maximum adds only the
						// distance actually moved.
						int delta = newval - progressBar.Value;
						progressBar.Value = newval;
						// With automatic counting on, every forward move of the item bar also
						// advances the overall bar by the same amount. Backward moves (delta <= 0)
						// never touch it.
						if (this.pocitatKrokyAutomaticky && delta > 0 && progressBarCelk.Maximum != 0)
						{
							// Clamped here so that progressBarCelk.Value is never set above its
							// Maximum.
							if (progressBarCelk.Value + delta > progressBarCelk.Maximum)
								progressBarCelk.Value = progressBarCelk.Maximum;
							else
								progressBarCelk.Value += delta;
						}
					}
				}
				catch (System.Exception ex)
				{
					try
					{
						lblInfoMain.Text = "CP: " + ex.Message;
					}
					catch{}
				}
					
			}
			get
			{
				return progressBar.Value;
			}
		}

		/// <X>
		/// Zvetsi aktualni hodnotu struktury o 1
		/// </X>
		/// <returns>prazdne</returns>
		/// <requires>okno eiste, okno nebylo zavreno, jsou nastaveny limity Progress_BAR</requires>
		/// <ensures>aktualni hodnota je zvetsena, ale ne vic nez je Maximum</ensures>
		public void IncValue()
		{
			this.CurrentPosition+=1;
			// Only runs when the overall bar is visible and has a range. Combined with automatic
			// counting, one IncValue can add 2 to the overall bar: 1 through CurrentPosition and 1
			// here.
			if (this.progressBarCelk.Visible && this.progressBarCelk.Maximum != 0)
				this.CurrentStep+=1;
		}

		/// <X>
		/// Hlavni text, ktery se zobrazi - kde je mozne zjistit proc to delame
		/// </X>
		/// <returns>prazdne</returns>
		/// <requires>okno eiste, okno nebylo zavreno, nastaveny null</requires>
		/// <ensures>zobrazit</ensures>
		public string CurrentActionText
		{
			set
			{
				try
				{
					if (lblInfoMain.Text!= value)
					{
					
						lblInfoMain.Text = value;
						// Refresh forces a synchronous repaint, so the text appears even while the
						// caller keeps the UI thread busy.
						Refresh();
					}
				}
				catch (System.Exception ex)
				{
					try
					{
						lblInfoMain.Text = "CAT: " + ex.Message;
					}
					catch{}
				}
					
			}
			get
			{
				return lblInfoMain.Text;
			}
		}

		/// <X>
		/// Text, ktery pise co se prave zpracovava
		/// </X>
		/// <returns>prazdne</returns>
		/// <requires>okno eiste, okno nebylo zavreno, nastaveny null</requires>
		/// <ensures>zobrazit</ensures>
		public string CurrentProgressItemText
		{
			set
			{
				try
				{
					if (lblInfo.Text != value)
					{
						lblInfo.Text = value;
						Refresh();
						// The same item text is passed on to CekaciOkno as well, and this happens
						// only when the text actually changed.
						CekaciOkno.nastavTextOstatnimPrvkum(value);
					}
				}
				catch (System.Exception ex)
				{
					try
					{
						lblInfoMain.Text = "CPIT: " + ex.Message;
					}
					catch{}
				}
					
			}
			get
			{
				return lblInfo.Text;
			}
		}
		#endregion
		/// <X>
		/// Clean up any resources being used.
		/// </X>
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

		#region Windows Form Designer generated code
		/// <X>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </X>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CekaciOknoProgress));
			this.PsaciPanel = new CYVETO.WinControls.Basic.AvPanel();
			this.lblInfo = new CYVETO.WinControls.Basic.AvLabel();
			this.lblInfoMain = new CYVETO.WinControls.Basic.AvLabel();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.pictLanbeVan = new System.Windows.Forms.PictureBox();
			this.progressBarCelk = new System.Windows.Forms.ProgressBar();
			this.PsaciPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictLanbeVan)).BeginInit();
			this.SuspendLayout();
			// 
			// PsaciPanel
			// 
			this.PsaciPanel.BackColor = System.Drawing.SystemColors.Desktop;
			this.PsaciPanel.Controls.Add(this.lblInfo);
			this.PsaciPanel.Controls.Add(this.lblInfoMain);
			this.PsaciPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PsaciPanel.Location = new System.Drawing.Point(0, 102);
			this.PsaciPanel.Name = "PsaciPanel";
			this.PsaciPanel.Size = new System.Drawing.Size(406, 40);
			this.PsaciPanel.TabIndex = 1;
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = false;
			this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblInfo.ForeColor = System.Drawing.SystemColors.Info;
			this.lblInfo.Location = new System.Drawing.Point(0, 24);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(406, 16);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "Na požadavku se právě pracuje.";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// lblInfoMain
            // 
			this.lblInfoMain.AutoSize = false;
			this.lblInfoMain.BackColor = System.Drawing.SystemColors.Desktop;
			this.lblInfoMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInfoMain.ForeColor = System.Drawing.SystemColors.Info;
			this.lblInfoMain.Location = new System.Drawing.Point(0, 0);
			this.lblInfoMain.Name = "lblInfoMain";
			this.lblInfoMain.Size = new System.Drawing.Size(406, 24);
			this.lblInfoMain.TabIndex = 1;
			this.lblInfoMain.Text = "Moment, prosím.";
			this.lblInfoMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(-1, 88);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(408, 16);
			this.progressBar.TabIndex = 0;
			// 
			// pictLanbeVan
			// 
			this.pictLanbeVan.BackColor = System.Drawing.SystemColors.Desktop;
			this.pictLanbeVan.Image = ((System.Drawing.Image)(resources.GetObject("pictLanbeVan.Image")));
			this.pictLanbeVan.Location = new System.Drawing.Point(-32, -136);
			this.pictLanbeVan.Name = "pictLanbeVan";
			this.pictLanbeVan.Size = new System.Drawing.Size(440, 224);
			this.pictLanbeVan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictLanbeVan.TabIndex = 3;
			this.pictLanbeVan.TabStop = false;
			// 
			// progressBarCelk
			// 
			this.progressBarCelk.Location = new System.Drawing.Point(-1, 72);
			this.progressBarCelk.Maximum = 0;
			this.progressBarCelk.Name = "progressBarCelk";
			this.progressBarCelk.Size = new System.Drawing.Size(408, 16);
			this.progressBarCelk.TabIndex = 4;
			this.progressBarCelk.Visible = false;
			// 
			// CekaciOknoProgress
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(406, 142);
			this.ControlBox = false;
			this.Controls.Add(this.progressBarCelk);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.PsaciPanel);
			this.Controls.Add(this.pictLanbeVan);
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "CekaciOknoProgress";
			this.ShowInTaskbar = false;
			this.PsaciPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictLanbeVan)).EndInit();
			this.ResumeLayout(false);
          
		}
		#endregion

	}
}
