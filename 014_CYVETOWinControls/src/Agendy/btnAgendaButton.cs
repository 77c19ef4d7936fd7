/*
 * Custom-paints a flat-style button that has an image: the background is filled with BackColor and
 * the image is scaled into the client area, inset by a margin. Other flat styles use the standard
 * painting.
 */
using System.Windows.Forms;
using System.Drawing;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Tlacitko.
    /// </summary>
    class btnAgendaButton : AvButton
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.FlatStyle == FlatStyle.Flat)
            {
                if (this.Image != null)
                {
                    //vetsi margin, aby obrazek chycal i outline flatStylu
                    int margin = this.ClientRectangle.Width / 5;
                    SolidBrush b = new SolidBrush(this.BackColor);
                    e.Graphics.FillRectangle(b, this.ClientRectangle);
                    e.Graphics.DrawImage(this.Image, margin / 2, margin / 2, this.ClientRectangle.Width - margin, this.ClientRectangle.Height - margin);
                }
            }
            else
                base.OnPaint(e);
        }        
    }
}
