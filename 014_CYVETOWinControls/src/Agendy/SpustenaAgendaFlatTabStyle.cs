/*
 * A flat, tab-style agenda button: a 150×35 control with an icon, a label and a close picture. Its
 * bitmaps load once into static fields shared by all instances. `Selected` swaps the background
 * and close images, and hovering underlines the label and tints the icon. Mouse up on the close
 * picture raises `ZavriMe`. While the agenda is being built or data is loading, `OnPaint` draws a
 * gradient bar along the top and both sides.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Timers;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Agendy
{
	public class SpustenaAgendaFlatTabStyle : SpustenaAgendaBase
	{
		/// <summary>
		/// Loaded on the first `myInitializeComponent` call and shared by every instance.
		/// </summary>
		static Image imgStart = null;
		static Image imgSel = null;
		static Image imgCloseBtn1 = null;
		static Image imgCloseBtn2 = null;
		static Image imgCloseBtn3 = null;
		
		protected AvPictureBox pictureOfAgenda;
		protected AvPictureBox pictureOfCloseBtn;


		protected bool drawBackgroundImage = true;

		
		public SpustenaAgendaFlatTabStyle()
		{
			InitializeComponent();

			myInitializeComponent(true);
		}

		public SpustenaAgendaFlatTabStyle(IDefiniceAgendy agenda)
		{
			InitializeComponent();
			// The close menu is created unless the agenda is a `PraAgenda` whose user may not
			// close it.
			myInitializeComponent( !(agenda is PraAgenda) || ((PraAgenda)agenda).UzivatelMuzeZavritAgendu );
            ID = agenda.ID;

			lblPopisek.Text = agenda.Label;
			picture = agenda.Picture;
			// Called again because the call inside `myInitializeComponent` ran while `picture` was
			// still null, so only now is the icon loaded.
			RefreshniSiVelikost();

			idNadrizenaAgenda = agenda.IDNadrizenaAgenda;
		 }


		/// <summary>
		/// The images are loaded before the base call because the base ends with
		/// `RefreshniSiVelikost` and menu setup.
		/// </summary>
		protected override void myInitializeComponent(bool createMenu)
		{
			if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.XPBlue ||
				Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office2000)
			{
               // pracovalo se zde s SupportTransparentBackColor ise nastavnt background color na transparent
                // nemela by se zobrazovat cernba barva
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.BackColor = Color.Transparent;
				lblPopisek.BackColor = Color.Transparent;
				pictureOfAgenda.BackColor = Color.Transparent;
				pictureOfAgenda.SizeMode = PictureBoxSizeMode.CenterImage;
				pictureOfCloseBtn.BackColor = Color.Transparent;
				pictureOfCloseBtn.SizeMode = PictureBoxSizeMode.CenterImage; 				
			}

			if (imgStart == null)
				imgStart = IcoManager.LoadBitmapFromResource("Images", @"\Images\univerzalni\tabStart.bmp");

			if (imgSel == null)
				imgSel = IcoManager.LoadBitmapFromResource("Images",  @"\Images\univerzalni\tabSel.bmp");

			if (imgCloseBtn1 == null)
				imgCloseBtn1 = IcoManager.LoadBitmapFromResource("Images",  @"\Images\univerzalni\btnClose1.bmp");
			if (imgCloseBtn2 == null)
				imgCloseBtn2 = IcoManager.LoadBitmapFromResource("Images",  @"\Images\univerzalni\btnClose2.bmp");
			if (imgCloseBtn3 == null)
				imgCloseBtn3 = IcoManager.LoadBitmapFromResource("Images",  @"\Images\univerzalni\btnClose3.bmp");

			//nastavotvani velkeho pro zavreni agendy
			pictureOfCloseBtn.Image = imgCloseBtn2;
			pictureOfCloseBtn.BringToFront();

			base.myInitializeComponent(createMenu);
		}

		public override bool Selected
		{
			get
			{
				return selected;
			}
			set
			{
				selected = value;
				if (!OdstranSiObjektyVolano)
				{
					if (selected)
					{
						// The selected tab raises the close picture by one pixel (9 instead of
						// 10).
						pictureOfCloseBtn.Top = 9;
						lblPopisek.ForeColor = Color.Black;
						pictureOfCloseBtn.Image = imgCloseBtn2;
						// `drawBackgroundImage` lets a subclass keep its own background.
						if (drawBackgroundImage)
							BackgroundImage = imgSel;
					}
					else
					{
						pictureOfCloseBtn.Top = 10;
						lblPopisek.ForeColor = AvStyle.GradientDarkColor;
						pictureOfCloseBtn.Image = imgCloseBtn1;
						if (drawBackgroundImage)
							BackgroundImage = imgStart;
					}
				}
			}
		}

		public override void SetFocusNaCudl()
		{
			if (!OdstranSiObjektyVolano)
				pictureOfAgenda.Focus();
		}

		private void InitializeComponent()
		{
            lblPopisek = new AvLabel();
			pictureOfAgenda = new AvPictureBox();
			pictureOfCloseBtn = new AvPictureBox();
			this.SuspendLayout();
			// 
			// lblPopisek
			// 
			lblPopisek.AutoSize = false;
			lblPopisek.Cursor = Cursors.Hand;
			lblPopisek.Location = new System.Drawing.Point(26, 5);
			lblPopisek.Name = "lblPopisek";
			lblPopisek.Size = new System.Drawing.Size(103, 26);
			lblPopisek.TabIndex = 1;
			lblPopisek.Text = "Výchozí popisek";
			lblPopisek.TextAlign = ContentAlignment.MiddleLeft; 
			lblPopisek.MouseUp += new MouseEventHandler(pictureOfAgenda_MouseUp);
			lblPopisek.MouseEnter += new EventHandler(SpustenaAgenda_MouseEnter);
			lblPopisek.MouseLeave += new EventHandler(SpustenaAgenda_MouseLeave);
			// 
			// pictureOfAgenda
			// 
			pictureOfAgenda.Cursor = Cursors.Hand;
			pictureOfAgenda.Location = new System.Drawing.Point(4, 8);
			pictureOfAgenda.Name = "pictureOfAgenda";
			pictureOfAgenda.Size = new System.Drawing.Size(20, 20);
			pictureOfAgenda.TabIndex = 0;
			pictureOfAgenda.TabStop = false;
			pictureOfAgenda.MouseUp += new MouseEventHandler(pictureOfAgenda_MouseUp);
			pictureOfAgenda.MouseEnter += new EventHandler(SpustenaAgenda_MouseEnter);
			pictureOfAgenda.MouseLeave += new EventHandler(SpustenaAgenda_MouseLeave);
			// 
			// pictureOfCloseBtn
			// 
			pictureOfCloseBtn.Cursor = Cursors.Hand;
			pictureOfCloseBtn.Location = new System.Drawing.Point(130, 10);
			pictureOfCloseBtn.Name = "pictureOfCloseBtn";
			pictureOfCloseBtn.Size = new System.Drawing.Size(17, 16);
			pictureOfCloseBtn.TabIndex = 0;
			pictureOfCloseBtn.TabStop = false;
			pictureOfCloseBtn.MouseUp +=new MouseEventHandler(pictureOfCloseBtn_MouseUp);
			pictureOfCloseBtn.MouseEnter += new EventHandler(pictureOfCloseBtn_MouseEnter);
			pictureOfCloseBtn.MouseLeave += new EventHandler(pictureOfCloseBtn_MouseLeave);
			// 
			// SpustenaAgendaFlatTabStyle
			// 
			this.Controls.AddRange(new Control[] { 
													 lblPopisek,
													 pictureOfAgenda,
													 pictureOfCloseBtn});
			this.Cursor = Cursors.Hand;
			this.Name = "SpustenaAgendaFlatTabStyle";
			this.Size = new System.Drawing.Size(150, 35);
			this.MouseUp += new MouseEventHandler(pictureOfAgenda_MouseUp);
			this.SizeChanged += new System.EventHandler(this.SpustenaAgenda_SizeChanged);
			this.MouseEnter+= new System.EventHandler(SpustenaAgenda_MouseEnter);
			this.MouseLeave+= new System.EventHandler(SpustenaAgenda_MouseLeave);
			this.ResumeLayout(false);
		}

		public override void RefreshniSiVelikost()
		{
			if (OdstranSiObjektyVolano)
				return;

			if (picture != null)
				pictureOfAgenda.Image = IcoManager.NavalBitmapuZIkony(picture, 16);
		}

		/// <summary>
		/// Fixed at 150, matching the designed width, whatever width is proposed.
		/// </summary>
		public override int VratPreferovanouSirku(int standartWidth)
		{
			return 150;
		}

		private void pictureOfAgenda_MouseUp(object sender, MouseEventArgs e)
		{
			if (OdstranSiObjektyVolano)
				return;

			object_MouseUp(sender, e);
		}

		protected override void changeStatusOfButton(bool up)
		{
			if (OdstranSiObjektyVolano)
				return;

			if (up)
			{
				// `Font(Font, FontStyle)` replaces the whole style, so toggling between underline
				// and regular also drops any other style.
				lblPopisek.Font = new Font(lblPopisek.Font, FontStyle.Underline);
				pictureOfAgenda.BackColor = AvStyle.GradientDarkColor;
			}
			else
			{
				lblPopisek.Font = new Font(lblPopisek.Font, FontStyle.Regular);
				pictureOfAgenda.BackColor = Color.Transparent;
			}
		}

		private void pictureOfCloseBtn_MouseUp(object sender, MouseEventArgs e)
		{
			zavritAgendu();
		}


		private void pictureOfCloseBtn_MouseEnter(object sender, System.EventArgs e)
		{
			if (OdstranSiObjektyVolano)
				return;

			pictureOfCloseBtn.Image = imgCloseBtn3;
		}

		private void pictureOfCloseBtn_MouseLeave(object sender, System.EventArgs e)
		{
			if (OdstranSiObjektyVolano)
				return;

			// Restores the normal image for the current selection state after the hover image.
			if (selected)
				pictureOfCloseBtn.Image = imgCloseBtn2;
			else
				pictureOfCloseBtn.Image = imgCloseBtn1;
		}
		LinearGradientBrush bckGradient;
		Rectangle bckRectangle;
		Pen pen;
		protected override void OnPaint(PaintEventArgs e)
		{
			if (OdstranSiObjektyVolano)
				return;

			// Sizes are clamped to at least 1 pixel.
			int w = this.Width; if (w <= 0) w = 1;
			int h = this.Height; if (h <= 0) h = 1;

			if (probihaNacitaniDat || probihaSestaveniAgendy)
			{
				// For width 150, `modHeight` is 25, so the side bars and the vertical gradient
				// from the loading colour to transparent span 25 pixels.
				int modHeight = w / 6;
				bckRectangle = new Rectangle(0, 0, 4, modHeight); 

				bckGradient = new LinearGradientBrush(bckRectangle,
					AvStyle.ProbihaNacitaniDatColor,
					Color.Transparent,
					LinearGradientMode.Vertical);

				pen = new Pen(bckGradient, 4);

				// The 4-pixel pen draws the top line at y=2 and the side lines at x=2 and x=w−2.
				e.Graphics.DrawLine(pen, 0, 2, w, 2);
				e.Graphics.DrawLine(pen, 2, 0, 2, modHeight);
				e.Graphics.DrawLine(pen, w - 2, 0, w - 2, modHeight);
			}
			bckGradient = null;
			pen = null;
		}
	}
}
