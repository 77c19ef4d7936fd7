/*
 * Arranges the panel's visible IButtonPodForm buttons on each layout pass by sorting them by
 * Poradi and placing them right to left from the right edge, with a fixed gap between them and
 * each centred vertically.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Spodni panel formulare s tlacitky (OK, Zpet ...): viditelna tlacitka IButtonPodForm rovna zprava doleva
    /// v poradi Poradi (nejnizsi vlevo), svisle na stred.
    /// </summary>
    public class AvPanelButtonPodForm : AvPanel
    {
        private const int okraj = 8;
        private const int mezera = 5;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<Control> tlacitka = new List<Control>();
            foreach (Control c in Controls)
                if (c is IButtonPodForm && c.Visible)
                    tlacitka.Add(c);
            // Sorted ascending and placed from the list's end, so the highest Poradi sits at the
            // right edge.
            tlacitka.Sort(delegate(Control a, Control b) { return ((IButtonPodForm)a).Poradi.CompareTo(((IButtonPodForm)b).Poradi); });

            int x = ClientSize.Width - okraj;
            for (int i = tlacitka.Count - 1; i >= 0; i--)
            {
                Control c = tlacitka[i];
                // Example: ClientSize.Width 400 with two buttons 75 wide gives x = 317 for the
                // rightmost button, then 400 − 8 − 75 − 5 − 75 = 237 for the other.
                x -= c.Width;
                c.Location = new System.Drawing.Point(x, (ClientSize.Height - c.Height) / 2);
                x -= mezera;
            }
        }
    }
}
