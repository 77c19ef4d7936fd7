/*
 * Splitter that paints its own divider line in the system ControlDark colour. The line is either
 * centred along the splitter or drawn on the edge facing away from the docked side. Orientation
 * follows Dock: Left or Right give a vertical line, and any other value gives a horizontal one.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Splitter s volbou, jak se kresli jeho cara.
    /// </summary>
    public class AvSplitter : Splitter
    {
        /// <summary>
        /// Automaticky = cara uprostred podel splitteru, CaraVKraji = cara na jeho okraji,
        /// RucnePrednastavene = nekresli se nic, vzhled dava nastaveni z navrhare.
        /// </summary>
        public enum CaraVykreslovaniEnum { Automaticky, CaraVKraji, RucnePrednastavene }

        private CaraVykreslovaniEnum caraVykreslovani = CaraVykreslovaniEnum.Automaticky;

        public AvSplitter()
        {
            // ResizeRedraw repaints the whole control on resize; without it, the centred line
            // would stay at its old position after the splitter changes size.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        [DefaultValue(CaraVykreslovaniEnum.Automaticky)]
        public CaraVykreslovaniEnum CaraVykreslovani
        {
            get { return caraVykreslovani; }
            set
            {
                caraVykreslovani = value;
                // Invalidate makes the new style appear at once instead of at the next unrelated
                // repaint.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // RucnePrednastavene adds nothing to the base painting.
            if (caraVykreslovani == CaraVykreslovaniEnum.RucnePrednastavene)
                return;
            // Any Dock other than Left or Right, including None and Fill, is treated as
            // horizontal.
            bool svisly = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int w = Width, h = Height;
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                if (caraVykreslovani == CaraVykreslovaniEnum.Automaticky)
                {
                    // Integer division centres the line: a vertical splitter 4 or 5 px wide gets
                    // its line at x = 2.
                    if (svisly)
                        e.Graphics.DrawLine(pen, w / 2, 0, w / 2, h);
                    else
                        e.Graphics.DrawLine(pen, 0, h / 2, w, h / 2);
                }
                else
                {
                    // For Left dock the line is at x = Width - 1, the last pixel column; for Right
                    // dock it is at x = 0. Top and Bottom work the same way with Height.
                    if (svisly)
                        e.Graphics.DrawLine(pen, Dock == DockStyle.Left ? w - 1 : 0, 0, Dock == DockStyle.Left ? w - 1 : 0, h);
                    else
                        e.Graphics.DrawLine(pen, 0, Dock == DockStyle.Top ? h - 1 : 0, w, Dock == DockStyle.Top ? h - 1 : 0);
                }
            }
        }
    }
}
