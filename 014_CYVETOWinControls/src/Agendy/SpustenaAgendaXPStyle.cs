/*
 * Draws a running-agenda button for the XP style as an icon above or beside a caption label.
 * Construction builds the two child controls and then calls the virtual myInitializeComponent.
 * RefreshniSiVelikost sizes the button for the large or the small layout. OnPaint fills a selected
 * button with a gradient oriented by the dock side of the list. When data is loading or the agenda
 * is being built, it also draws a fading bracket along the docked edge. Every member that touches
 * the child controls first checks OdstranSiObjektyVolano, so after that flag is set they leave the
 * children alone.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Basic;

using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.WinControls.Agendy {
	public class SpustenaAgendaXPStyle : SpustenaAgendaBase {
		////////////////////////////////////////////////////////////////////////////
		/// PRIVATE ATRIBUTES
		////////////////////////////////////////////////////////////////////////////
		protected AvPictureBox pictureOfAgenda;
		#region variables for gradient
		/// <summary>
		/// These are scratch objects. They are rebuilt during each paint and set to null at its
		/// end, so they carry nothing from one paint to the next.
		/// </summary>
		private System.Drawing.Rectangle bckRectangle;
		private System.Drawing.Drawing2D.LinearGradientBrush bckGradient;
		private Pen pen;
		#endregion
		////////////////////////////////////////////////////////////////////////////
		/// CONTSTRUCTORS & DESTRUCTORS
		////////////////////////////////////////////////////////////////////////////
		#region Konstruktory
		public SpustenaAgendaXPStyle(): base() {
			// InitializeComponent must come first because myInitializeComponent sets colours on
			// lblPopisek and pictureOfAgenda. In a derived class the call reaches the derived
			// override.
			InitializeComponent();
			myInitializeComponent(true);
		}
		public SpustenaAgendaXPStyle(IDefiniceAgendy agenda)
			: base() {
			InitializeComponent();
			// createMenu is true for any agenda that is not a PraAgenda. For a PraAgenda it
			// follows UzivatelMuzeZavritAgendu.
			myInitializeComponent(
				!(agenda is PraAgenda) ||
				((PraAgenda) agenda).UzivatelMuzeZavritAgendu
			);

			this.ID = agenda.ID;
			this.lblPopisek.Text = agenda.Label;
			this.picture = agenda.Picture;
			this.idNadrizenaAgenda = agenda.IDNadrizenaAgenda;
		}
		/// <summary>
		/// Transparent backgrounds are set only for the offVisualStyle and onVisualStyle values.
		/// Under any other value the children keep their designer colours. The base setup runs
		/// afterwards in both cases.
		/// </summary>
		protected override void myInitializeComponent(bool createMenu) {
			if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.offVisualStyle ||
				Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.onVisualStyle
				) {
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.BackColor = Color.Transparent;
				this.lblPopisek.BackColor = Color.Transparent;
				this.pictureOfAgenda.BackColor = Color.Transparent;
				this.pictureOfAgenda.SizeMode = PictureBoxSizeMode.CenterImage;
			}
			base.myInitializeComponent(createMenu);
		}
		#endregion
		////////////////////////////////////////////////////////////////////////////
		/// PUBLIC ATRIBUTES
		////////////////////////////////////////////////////////////////////////////
		public override bool Selected {
			get { return selected; }
			set {
				selected = value;
				// The flag is always stored, but once OdstranSiObjektyVolano is set the label
				// colour is not touched.
				if (!OdstranSiObjektyVolano)
					if (selected)
						lblPopisek.ForeColor = Color.Black;
					else
						lblPopisek.ForeColor = AvStyle.GradientDarkColor;
			}
		}
		////////////////////////////////////////////////////////////////////////////
		/// PUBLIC METHODS
		////////////////////////////////////////////////////////////////////////////
		public override void SetFocusNaCudl() {
		if (!OdstranSiObjektyVolano)	
			pictureOfAgenda.Focus();
		}
		
		/// <summary>
		/// Lays out a 40x40 picture at (16,8) with the label below it at y=56. The label, the
		/// picture and the control itself share the same MouseUp, MouseEnter and MouseLeave
		/// handlers, so a click anywhere on the button reaches object_MouseUp.
		/// </summary>
		private void InitializeComponent() {
			this.lblPopisek = new CYVETO.WinControls.Basic.AvLabel();
			this.pictureOfAgenda = new CYVETO.WinControls.Basic.AvPictureBox();
			this.SuspendLayout();
			// 
			// lblPopisek
			// 
			this.lblPopisek.AutoSize = true;
			this.lblPopisek.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPopisek.Location = new System.Drawing.Point(0, 56);
			this.lblPopisek.Name = "lblPopisek";
			this.lblPopisek.Size = new System.Drawing.Size(86, 13);
			this.lblPopisek.TabIndex = 1;
			this.lblPopisek.Text = "Výchozí popisek";
			this.lblPopisek.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblPopisek.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureOfAgenda_MouseUp);
			this.lblPopisek.MouseEnter += new System.EventHandler(this.SpustenaAgenda_MouseEnter);
			this.lblPopisek.MouseLeave += new System.EventHandler(this.SpustenaAgenda_MouseLeave);
			// 
			// pictureOfAgenda
			// 
			this.pictureOfAgenda.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureOfAgenda.Location = new System.Drawing.Point(16, 8);
			this.pictureOfAgenda.Name = "pictureOfAgenda";
			this.pictureOfAgenda.Size = new System.Drawing.Size(40, 40);
			this.pictureOfAgenda.TabIndex = 0;
			this.pictureOfAgenda.TabStop = false;
			this.pictureOfAgenda.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureOfAgenda_MouseUp);
			this.pictureOfAgenda.MouseEnter += new System.EventHandler(this.SpustenaAgenda_MouseEnter);
			this.pictureOfAgenda.MouseLeave += new System.EventHandler(this.SpustenaAgenda_MouseLeave);
			// 
			// SpustenaAgendaXPStyle
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblPopisek,
            this.pictureOfAgenda});
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Name = "SpustenaAgendaXPStyle";
			this.Size = new System.Drawing.Size(200, 200);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureOfAgenda_MouseUp);
			this.SizeChanged += new System.EventHandler(this.SpustenaAgenda_SizeChanged);
			this.MouseEnter += new System.EventHandler(this.SpustenaAgenda_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.SpustenaAgenda_MouseLeave);
			this.ResumeLayout(false);
		}

		public override void RefreshniSiVelikost()
		{
		if(!OdstranSiObjektyVolano)	{
			// AutoSize is switched off so that the explicit Width and Height set below stick.
			lblPopisek.AutoSize = false;
			if(LargeIcon) {
#region lagre button style, setup size and position
				pictureOfAgenda.Size = new System.Drawing.Size(40, 40);
				// Centres the icon horizontally. For example, Width 100 gives Left (100-40)/2 =
				// 30.
				pictureOfAgenda.Left = (this.Width - pictureOfAgenda.Width) / 2;;
				lblPopisek.Location = new System.Drawing.Point(0, 50);
				lblPopisek.Width = this.Width - 2;

				// Reserves one text line more than the width ratio needs. For example,
				// PreferredWidth 150 and Width 98 give k≈2.53, which rounds up to 3 lines. An
				// empty caption gives k=1, which is one line.
				double k = 1 + Convert.ToDouble(lblPopisek.PreferredWidth) / Convert.ToDouble(lblPopisek.Width);
				lblPopisek.Height = lblPopisek.PreferredHeight * Convert.ToInt32(Math.Ceiling(k));
				if (lblPopisek.PreferredHeight > lblPopisek.Height)
					lblPopisek.Height = lblPopisek.PreferredHeight;
				// When the list is docked at the top or bottom, the height is left as it is.
				// Otherwise the button grows to the label bottom plus 5 pixels.
				if(zarovnaniSeznamuSpustenychAgend != DockStyle.Top && zarovnaniSeznamuSpustenychAgend != DockStyle.Bottom)
					this.Height = lblPopisek.Top + lblPopisek.Height + 5;
				if(picture != null)
					pictureOfAgenda.Image = IcoManager.NavalBitmapuZIkony(this.picture, IcoManager.IkonaSize.Large32);
#endregion
				}
			else {
#region small button style, setup size and position
				// Small layout: a 20x20 icon at x=4, with the label 2 pixels to its right and 4
				// pixels lower. The height becomes the label bottom plus 8 pixels.
				pictureOfAgenda.Size = new System.Drawing.Size(20, 20);
				pictureOfAgenda.Left = 4;
				lblPopisek.Location = new System.Drawing.Point(pictureOfAgenda.Left + pictureOfAgenda.Width + 2, pictureOfAgenda.Top + 4);
				lblPopisek.Width = lblPopisek.PreferredWidth;
				lblPopisek.Height = lblPopisek.PreferredHeight;
				this.Height = lblPopisek.Top + lblPopisek.Height + 8;
				if(picture != null)
					pictureOfAgenda.Image = IcoManager.NavalBitmapuZIkony(this.picture, IcoManager.IkonaSize.Small16);
#endregion
				}
			}
		}

		private void pictureOfAgenda_MouseUp(object sender, MouseEventArgs e) {
			object_MouseUp(sender, e);
		}
		protected override void changeStatusOfButton(bool up) {
		if(!OdstranSiObjektyVolano)	{
			// Up shows the dark gradient colour behind the icon. Down makes it transparent again.
			if(up)
				pictureOfAgenda.BackColor = AvStyle.GradientDarkColor;
			else
				pictureOfAgenda.BackColor = Color.Transparent;
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
		if(!OdstranSiObjektyVolano)	{
			int width = this.Width;
			// Width and height are kept at 1 or more because GDI+ rejects a gradient brush with an
			// empty rectangle.
			if (width <= 0)
				width = 1;
			int height = this.Height;
			if (height <= 0)
				height = 1;
			if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.offVisualStyle ||
				Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.onVisualStyle
				) {
				if (selected) {
					lblPopisek.ForeColor = Color.Black;
					bckRectangle = new Rectangle(0, 0, width, height);
					this.BackColor = AvStyle.GradientLightColor;

					// The first colour sits at the left or top edge. So for every dock side the
					// dark colour ends on the edge facing away from the docked side. Right dock
					// puts dark on the left; the Left dock default puts dark on the right.
					switch (zarovnaniSeznamuSpustenychAgend) {
					case DockStyle.Right:
						bckGradient = new LinearGradientBrush(bckRectangle, AvStyle.GradientDarkColor, AvStyle.GradientMidleColor, LinearGradientMode.Horizontal);
						break;
					case DockStyle.Top:
						bckGradient = new LinearGradientBrush(bckRectangle, AvStyle.GradientMidleColor, AvStyle.GradientDarkColor, LinearGradientMode.Vertical);
						break;
					case DockStyle.Bottom:
						bckGradient = new LinearGradientBrush(bckRectangle, AvStyle.GradientDarkColor, AvStyle.GradientMidleColor, LinearGradientMode.Vertical);
						break;
					default:
						bckGradient = new LinearGradientBrush(bckRectangle, AvStyle.GradientMidleColor, AvStyle.GradientDarkColor, LinearGradientMode.Horizontal);
						break;

					}

					e.Graphics.FillRectangle(bckGradient, bckRectangle);
				}
				else {
					// Unselected buttons get no fill and show the parent through the transparent
					// back colour.
					BackColor = Color.Transparent;
					lblPopisek.ForeColor = AvStyle.GradientDarkColor;
				}
			}
			else
				base.OnPaint(e);

			// The progress marker is drawn in every visual style, including after base.OnPaint.
			// innerBorderSize is a sixth of the width, so width 120 gives 20-pixel stubs.
			if (this.probihaNacitaniDat || this.probihaSestaveniAgendy) {
				int innerBorderSize = width / 6;
				// Each case draws a 4-pixel line along the docked edge plus two stubs of
				// innerBorderSize on the perpendicular edges. The gradient fades from
				// ProbihaNacitaniDatColor at the docked edge to transparent. The Left-dock default
				// draws at x=2 full height, with stubs at y=2 and y=height-2.
				switch (zarovnaniSeznamuSpustenychAgend) {
				case DockStyle.Right:
					bckRectangle = new Rectangle(width - innerBorderSize, 0, innerBorderSize, 4);
					bckGradient = new LinearGradientBrush(bckRectangle,
							Color.Transparent,
							AvStyle.ProbihaNacitaniDatColor,
						LinearGradientMode.Horizontal);
					pen = new Pen(bckGradient, 4);
					e.Graphics.DrawLine(pen, width - 2, 0, width - 2, height);
					e.Graphics.DrawLine(pen, width - innerBorderSize, 2, width, 2);
					e.Graphics.DrawLine(pen, width - innerBorderSize, height - 2, width, height - 2);
					break;
				case DockStyle.Top:
					bckRectangle = new Rectangle(0, 0, 4, innerBorderSize);
					bckGradient = new LinearGradientBrush(bckRectangle,
							AvStyle.ProbihaNacitaniDatColor, Color.Transparent,
						LinearGradientMode.Vertical);
					pen = new Pen(bckGradient, 4);
					e.Graphics.DrawLine(pen, 0, 2, width, 2);
					e.Graphics.DrawLine(pen, 2, 0, 2, innerBorderSize);
					e.Graphics.DrawLine(pen, width - 2, 0, width - 2, innerBorderSize);
					break;
				case DockStyle.Bottom:
					bckRectangle = new Rectangle(0, height - innerBorderSize, 4, innerBorderSize);
					bckGradient = new LinearGradientBrush(bckRectangle,
							Color.Transparent,
							AvStyle.ProbihaNacitaniDatColor,
						LinearGradientMode.Vertical);
					pen = new Pen(bckGradient, 4);
					e.Graphics.DrawLine(pen, 0, height - 2, width, height - 2);
					e.Graphics.DrawLine(pen, 2, height - innerBorderSize, 2, height);
					e.Graphics.DrawLine(pen, width - 2, height - innerBorderSize, width - 2, height);
					break;
				default:
					bckRectangle = new Rectangle(0, 0, innerBorderSize, 4);
					bckGradient = new LinearGradientBrush(bckRectangle,
							AvStyle.ProbihaNacitaniDatColor,
							Color.Transparent,
						LinearGradientMode.Horizontal);
					pen = new Pen(bckGradient, 4);
					e.Graphics.DrawLine(pen, 2, 0, 2, height);
					e.Graphics.DrawLine(pen, 0, 2, innerBorderSize, 2);
					e.Graphics.DrawLine(pen, 0, height - 2, innerBorderSize, height - 2);
					break;
				}
			}
			bckGradient = null;
			pen = null;
			}
		}
	}
}
