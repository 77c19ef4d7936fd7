/*
 * Sets up a list-of-agendas tab for the flat tab style: a transparent, fixed-width entry that has
 * a caption and icon but no close button and no context menu. Both constructors call
 * NastavControl, which sets the caption, icon path and flags and hides the close picture. The
 * progress setters do nothing, so the progress flags stay false. RefreshniSiVelikost lays out a
 * 24-pixel icon and a 30-pixel height. OnPaint draws nothing of its own.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;

namespace CYVETO.WinControls.Agendy {
	public class OtevriSezAgendFlatTabStyle : SpustenaAgendaFlatTabStyle {

		/// <summary>
		/// Adding the control to the container lets the container dispose it together with its
		/// other components.
		/// </summary>
		public OtevriSezAgendFlatTabStyle(IContainer container) : base() {
			container.Add(this);
			NastavControl();
		}
		public OtevriSezAgendFlatTabStyle()
		{
			NastavControl();
		}

		public void NastavControl() {
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
			this.Popisek = "Seznam agend";
			this.Picture = Enviroment.GetAppPath() + @"\Images\Zalozky_Seznam_agent_3.ico";
			this.ContextMenu = null;
			this.jenNaLeve = true;
			this.probihaSestaveniAgendy = false;
			this.probihaNacitaniDat = false;

			this.pictureOfAgenda.Top = 5;
			this.pictureOfCloseBtn.Visible = false;
			this.drawBackgroundImage = false;
		}
		#region Metody z BaseAgenda

		protected override void myInitializeComponent(bool createMenu) {
			base.myInitializeComponent(false);
		}

		/// <summary>
		/// Empty override, so probihaNacitaniDat set in NastavControl stays false and no progress
		/// state reaches this tab.
		/// </summary>
		public override void NastavProbihaNacitaniDat(bool probihaNacitaniDat) {
			//Nedel nic
		}
		public override void NastavProbihaSestaveniAgendy(bool probiha) {
			//Nedel nic
		}
		
		/// <summary>
		/// The standard width passed in is ignored, so this tab always asks for 130 pixels.
		/// </summary>
		public override int VratPreferovanouSirku(int standartWidth) { 
			return 130;
		}		
		
		public override void RefreshniSiVelikost()
		{
			if (this.Picture != null)
				pictureOfAgenda.Image = IcoManager.NavalBitmapuZIkony(this.Picture, IcoManager.IkonaSize.Medium24); 

			pictureOfAgenda.Size = new System.Drawing.Size(24, 24);
			lblPopisek.Left = 30;
			this.Height = 30;
		}

		/// <summary>
		/// Empty override: no base painting runs, so only the child controls and the transparent
		/// back colour show.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
		}
		#endregion
	}
}
