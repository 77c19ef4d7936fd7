/*
 * Paints the background panel of the running-agenda list and repaints it on every resize. In the
 * slim design it draws a shared bitmap that is loaded once for all instances. Otherwise it draws a
 * gradient whose direction follows the dock side set through NastavSmerGradientu, framed in the
 * dark colour. In the offVisualStyle and onVisualStyle modes it paints itself. Otherwise it leaves
 * painting to the base panel with a 3D border.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using aw = CYVETO.Prizpusobeni.CYVETOAplication;

namespace CYVETO.WinControls.Agendy
{
    internal class panelSpusteneAgendy : AvPanel
    {
        ////////////////////////////////////////////////////////////////////////////
        /// PRIVATE ATRIBUTES
        ////////////////////////////////////////////////////////////////////////////
        #region variables for gradient
        private System.Drawing.Rectangle bckRectangle;
        private System.Drawing.Drawing2D.LinearGradientBrush bckGradient;

        /// <summary>
        /// Left until NastavSmerGradientu changes it. The new value only shows at the next paint.
        /// </summary>
        private DockStyle zarovnaniSeznamuSpustenychAgend = DockStyle.Left;
        #endregion
        ////////////////////////////////////////////////////////////////////////////
        /// CONTSTRUCTORS & DESTRUCTORS
        ////////////////////////////////////////////////////////////////////////////
        public panelSpusteneAgendy()
        {
            // The custom modes have no border because OnPaint draws its own frame. The other modes
            // use the 3D border.
            if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.offVisualStyle ||
                Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.onVisualStyle)
                this.BorderStyle = BorderStyle.None;
            else
                this.BorderStyle = BorderStyle.Fixed3D;
            // A full Refresh on every resize recomputes the gradient for the new size.
            this.Resize +=new EventHandler(panelSpusteneAgendy_Resize);
            if (aw.Instance.CYVETOZobrazeni == CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypZobrazeni.CYVETOSlimDesign)
            {
                // imgBackground is static, so only the first slim-design panel loads the bitmap
                // and later panels reuse it. A panel made outside the slim design does not load
                // it.
                if(imgBackground==null)
                    imgBackground = IcoManager.LoadBitmapFromResource("Images", @"\Images\univerzalni\tabBackground.bmp");
                this.BackColor = Color.FromArgb(227, 238, 251);
            }
        }
        #region event handlers
        private void panelSpusteneAgendy_Resize(object sender, EventArgs e)
        {
            this.Refresh();
        }
        #endregion
        ////////////////////////////////////////////////////////////////////////////
        /// PRIVATE STATIC ATRIBUTES
        ////////////////////////////////////////////////////////////////////////////
        private static Image imgBackground = null;
        ////////////////////////////////////////////////////////////////////////////
        /// PUBLIC METHODS
        ////////////////////////////////////////////////////////////////////////////
        #region GradientPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.offVisualStyle ||
                Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.onVisualStyle
                )
            {
                if (aw.Instance.CYVETOZobrazeni == CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypZobrazeni.CYVETOSlimDesign)
                {
                    // The bitmap is stretched to Width+20 horizontally but keeps its own height.
                    e.Graphics.DrawImage(imgBackground, 0, 0, this.Width + 20, imgBackground.Height);
                }
                else
                {
                    int width = this.Width;
                    if (width <= 0)
                        width = 1;
                    int height = this.Height;
                    if (height <= 0)
                        height = 1;

                    bckRectangle = new Rectangle(0, 0, width, height);
                    // The first colour sits at the left or top edge. So the light colour ends on
                    // the edge facing away from the dock side, the reverse of a selected button,
                    // which puts dark there.
                    switch (zarovnaniSeznamuSpustenychAgend)
                    {
                        case DockStyle.Right:
                            bckGradient = new LinearGradientBrush(bckRectangle, AvStyle.GradientLightColor, AvStyle.GradientMidleColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                            break;
                        case DockStyle.Top:
                            bckGradient = new LinearGradientBrush(bckRectangle, AvStyle.GradientMidleColor, AvStyle.GradientLightColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                            break;
                        case DockStyle.Bottom:
                            bckGradient = new LinearGradientBrush(bckRectangle, AvStyle.GradientLightColor, AvStyle.GradientMidleColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                            break;
                        default:
                            bckGradient = new LinearGradientBrush(bckRectangle, AvStyle.GradientMidleColor, AvStyle.GradientLightColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                            break;

                    }
                    e.Graphics.FillRectangle(bckGradient, bckRectangle);
                    // Draws a 2-pixel frame in GradientDarkColor around the same rectangle.
                    Pen p = new Pen(AvStyle.GradientDarkColor, 2);
                    e.Graphics.DrawRectangle(p, bckRectangle);
                }
            }
            else
                base.OnPaint(e);
        }
        #endregion
        /// <summary>
        /// Only stores the direction. It takes effect at the next paint, for example one triggered
        /// by Resize.
        /// </summary>
        public void NastavSmerGradientu(DockStyle zarovnaniSeznamuSpustenychAgend)
        {
            this.zarovnaniSeznamuSpustenychAgend = zarovnaniSeznamuSpustenychAgend;
        }
    }
}
