/*
 * Gives a WPF border a fixed grey look in its constructor: a one-pixel line along the top edge
 * only, and a vertical grey gradient fill with a hard step at its midpoint.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CYVETO.XAMLControls.Utils.Aero
{
    /// <summary>
    /// Podklad s efektem skla pod tlacitky v dolni casti okna.
    /// </summary>
    public class CYVETOGlassBorder : Border
    {
        public CYVETOGlassBorder()
        {
            BorderBrush = new SolidColorBrush(Color.FromRgb(0xA0, 0xA0, 0xA0));
            BorderThickness = new Thickness(0, 1, 0, 0);
            // Stops two and three both sit at offset 0.5, so the colour jumps from E4 to D6 there
            // instead of blending, splitting the fill into a lighter upper half and a darker lower
            // half.
            GradientStopCollection stopy = new GradientStopCollection();
            stopy.Add(new GradientStop(Color.FromRgb(0xF8, 0xF8, 0xF8), 0));
            stopy.Add(new GradientStop(Color.FromRgb(0xE4, 0xE4, 0xE4), 0.5));
            stopy.Add(new GradientStop(Color.FromRgb(0xD6, 0xD6, 0xD6), 0.5));
            stopy.Add(new GradientStop(Color.FromRgb(0xE8, 0xE8, 0xE8), 1));
            // An angle of 90 degrees runs the gradient from top to bottom, so offset 0 is the top
            // edge.
            Background = new LinearGradientBrush(stopy, 90);
        }
    }
}
