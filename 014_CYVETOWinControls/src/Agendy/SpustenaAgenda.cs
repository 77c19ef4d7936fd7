/*
 * A tile control for one started agenda: an icon button with a caption label, shown either large
 * (icon above, caption wrapped below) or small (icon left, caption beside it). The Selected setter
 * recolours the tile according to the client visual style. RefreshniSiVelikost sizes the button
 * and caption from LargeIcon and the dock side of the tile list. OnPaint marks an agenda that is
 * still loading data or being assembled with a coloured bar on its docked edge. Mouse-up on the
 * button, the label or the tile itself goes to the same object_MouseUp handler. Every visual step
 * checks OdstranSiObjektyVolano, so nothing is touched after teardown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Utils;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Summary description for SpustenaAgenda.
    /// </summary>
    public class SpustenaAgenda : SpustenaAgendaBase
    {
        /// <summary>
        /// The icon button; it is created in InitializeComponent, and every layout and colour
        /// routine below depends on it existing.
        /// </summary>
        private btnAgendaButton btnButton;
        /// <summary>
        /// The designer controls must exist before myInitializeComponent(true) runs, because it is
        /// virtual. OtevriSezAgend overrides it to pass false.
        /// </summary>
        public SpustenaAgenda()
            : base()
        {
            InitializeComponent();
            myInitializeComponent(true);
        }

        /// <summary>
        /// Konstruktor, do ktereho se predaji parametry jako PraAgenda nebo AgendaFromList
        /// </summary>
        /// <param name="agenda"></param>
        public SpustenaAgenda(IDefiniceAgendy agenda)
            : this()//parametry od rodice agenda.ID, agenda.Picture
        {
            // Copies the identity, caption, icon path and parent agenda ID from the definition.
            // picture is only turned into a bitmap later, in RefreshniSiVelikost.
            btnButton.Text = "";
            this.ID = agenda.ID;
            lblPopisek.Text = agenda.Label;
            this.picture = agenda.Picture;
            this.idNadrizenaAgenda = agenda.IDNadrizenaAgenda;
        }

        /// <summary>
        /// Setting the value always stores it, but recolouring is skipped after teardown. The
        /// TELVENIA style uses teal/white for selected and white/black for unselected; other styles
        /// use system desktop/info and window/window-text colours.
        /// </summary>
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
                        if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.TELVENIA)
                        {
                            this.BackColor = System.Drawing.Color.Teal;
                            lblPopisek.ForeColor = Color.White;
                        }
                        else
                        {
                            this.BackColor = System.Drawing.SystemColors.Desktop;
                            lblPopisek.ForeColor = SystemColors.Info;
                        }
                    }
                    else
                    {
                        if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.TELVENIA)
                        {
                            this.BackColor = Color.White;
                            lblPopisek.ForeColor = Color.Black;
                        }
                        else
                        {
                            this.BackColor = System.Drawing.SystemColors.Window;
                            lblPopisek.ForeColor = SystemColors.WindowText;
                        }
                    }
                    // Keeps the flat button the same colour as the tile so the button does not
                    // stand out from it.
                    btnButton.BackColor = this.BackColor;
                }
            }
        }

        public override void SetFocusNaCudl()
        {
            btnButton.Focus();
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>        
        private void InitializeComponent()
        {
            this.lblPopisek = new AvLabel();
            this.btnButton = new btnAgendaButton();
            this.SuspendLayout();
            // 
            // lblPopisek
            // 
            this.lblPopisek.AutoSize = true;
            this.lblPopisek.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPopisek.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblPopisek.Location = new System.Drawing.Point(0, 56);
            this.lblPopisek.Name = "lblPopisek";
            this.lblPopisek.Size = new System.Drawing.Size(86, 13);
            this.lblPopisek.TabIndex = 1;
            this.lblPopisek.Text = "Výchozí popisek";
            this.lblPopisek.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblPopisek.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnButton_MouseUp);
            this.lblPopisek.MouseEnter += new EventHandler(SpustenaAgenda_MouseEnter);
            this.lblPopisek.MouseLeave += new EventHandler(SpustenaAgenda_MouseLeave);
            // 
            // btnButton
            // 
            this.btnButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnButton.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnButton.Location = new System.Drawing.Point(16, 8);
            this.btnButton.Name = "btnButton";
            this.btnButton.ParentUID = null;
            this.btnButton.Size = new System.Drawing.Size(40, 40);
            this.btnButton.TabIndex = 0;
            this.btnButton.TabStop = false;
            this.btnButton.Text = "";
            this.btnButton.UID = null;
            this.btnButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnButton_MouseUp);
            this.btnButton.MouseEnter += new EventHandler(SpustenaAgenda_MouseEnter);
            this.btnButton.MouseLeave += new EventHandler(SpustenaAgenda_MouseLeave);
            // 
            // SpustenaAgenda
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblPopisek,
																		  this.btnButton });
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "SpustenaAgenda";
            this.Size = new System.Drawing.Size(72, 104);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnButton_MouseUp);
            this.SizeChanged += new EventHandler(SpustenaAgenda_SizeChanged);
            this.MouseEnter += new EventHandler(SpustenaAgenda_MouseEnter);
            this.MouseLeave += new EventHandler(SpustenaAgenda_MouseLeave);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Lays out the button and caption for the current icon size. In the large mode the caption
        /// is wrapped over as many text lines as its preferred width needs.
        /// </summary>
        public override void RefreshniSiVelikost()
        {
            if (!OdstranSiObjektyVolano)
            {
                lblPopisek.AutoSize = false;
                if (LargeIcon)
                {
                    this.btnButton.ImageIndex = 0;
                    this.btnButton.Size = new System.Drawing.Size(40, 40);
                    btnButton.Left = (this.Width - btnButton.Width) / 2;
                    lblPopisek.Location = new System.Drawing.Point(0, 50);
                    lblPopisek.Width = this.Width - 2;
                    // The ratio of the needed width to the available width gives the row count.
                    // For example, preferred width 150 with label width 70 gives 1 + 2.14 = 3.14,
                    // which rounds up to 4 rows of PreferredHeight.
                    double prumer = 1 + System.Convert.ToDouble(lblPopisek.PreferredWidth) / System.Convert.ToDouble(lblPopisek.Width);
                    lblPopisek.Height = lblPopisek.PreferredHeight * System.Convert.ToInt32(Math.Ceiling(prumer));
                    if (lblPopisek.PreferredHeight > lblPopisek.Height)
                        lblPopisek.Height = lblPopisek.PreferredHeight;

                    // The height grows with the caption only when the list is not docked to the
                    // top or bottom; in a horizontal strip the tile height is left as it is.
                    if (this.zarovnaniSeznamuSpustenychAgend != DockStyle.Top && this.zarovnaniSeznamuSpustenychAgend != DockStyle.Bottom) this.Height = lblPopisek.Top + lblPopisek.Height + 5;
                    // A 32-pixel bitmap made from the icon file replaces the image list, so the
                    // earlier ImageIndex no longer applies.
                    if (this.picture != null)
                    {
                        this.btnButton.ImageList = null;
                        this.btnButton.Image = IcoManager.NavalBitmapuZIkony(this.picture, 32);
                    }
                }
                else
                {
                    // Small mode: a 20x20 button 4 pixels from the left, the caption 2 pixels to
                    // its right and 4 pixels lower, and the tile height fitted to the caption plus
                    // 8.
                    this.btnButton.ImageIndex = 1;
                    this.btnButton.Size = new System.Drawing.Size(20, 20);
                    btnButton.Left = 4;
                    lblPopisek.Location = new System.Drawing.Point(this.btnButton.Left + this.btnButton.Width + 2, this.btnButton.Top + 4);
                    lblPopisek.Width = lblPopisek.PreferredWidth;
                    lblPopisek.Height = lblPopisek.PreferredHeight;
                    this.Height = lblPopisek.Top + lblPopisek.Height + 8;
                    if (this.picture != null)
                    {
                        // Builds a fresh one-image list holding the 16-pixel bitmap and points the
                        // index at it, because the image is shown through ImageList here.
                        btnButton.ImageList = new ImageList();
                        Image img = IcoManager.NavalBitmapuZIkony(this.picture, 16);
                        this.btnButton.ImageList.Images.Add(img);
                        this.btnButton.ImageIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// The shared mouse-up handler for the button, the label and the tile itself; all three
        /// forward to the base handling.
        /// </summary>
        private void btnButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            object_MouseUp(sender, e);
        }

        /// <summary>
        /// up shows the button raised with the highlight colour of the current style; otherwise it
        /// goes back to flat and takes the tile background.
        /// </summary>
        protected override void changeStatusOfButton(bool up)
        {
            if (!OdstranSiObjektyVolano)
            {
                if (up)
                {
                    this.btnButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.TELVENIA)
                        btnButton.BackColor = System.Drawing.Color.Teal;
                    else
                        btnButton.BackColor = System.Drawing.SystemColors.Desktop;
                }
                else
                {
                    this.btnButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    btnButton.BackColor = this.BackColor;
                }
            }
        }

        /// <summary>
        /// Draws only the busy indicator and does nothing after teardown. Width and height are
        /// clamped to at least 1 so the line coordinates stay valid on a collapsed tile.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!OdstranSiObjektyVolano)
                if (probihaNacitaniDat || probihaSestaveniAgendy)
                {
                    int w = this.Width;
                    if (w <= 0) w = 1;
                    int h = this.Height;
                    if (h <= 0) h = 1;
                    // The 4-pixel pen is centred on its line, so offsetting by 2 keeps the whole
                    // bar inside the tile. For example, a tile 72 wide docked right gets a line at
                    // x = 70 that covers 68 to 72. Top and bottom use y = 2 and y = h - 2; every
                    // other dock value uses the left edge.
                    switch (this.zarovnaniSeznamuSpustenychAgend)
                    {
                        case DockStyle.Right:
                            e.Graphics.DrawLine(new Pen(AvStyle.ProbihaNacitaniDatColor, 4), w - 2, 0, w - 2, h);
                            break;
                        case DockStyle.Top:
                            e.Graphics.DrawLine(new Pen(AvStyle.ProbihaNacitaniDatColor, 4), 0, 2, w, 2);
                            break;
                        case DockStyle.Bottom:
                            e.Graphics.DrawLine(new Pen(AvStyle.ProbihaNacitaniDatColor, 4), 0, h - 2, w, h - 2);
                            break;
                        default:
                            e.Graphics.DrawLine(new Pen(AvStyle.ProbihaNacitaniDatColor, 4), 2, 0, 2, h);
                            break;
                    }
                }
        }

    }
}
