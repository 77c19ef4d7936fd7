/*
 * Shared application colours. The three gradient shades are recomputed from GradientBaseColor on
 * every read, so assigning a new base recolours anything that reads them afterwards.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Barvy vzhledu aplikace. Svetla, stredni a tmava barva prechodu se odvozuji od GradientBaseColor.
    /// </summary>
    public static class AvStyle
    {
        public static Color GradientDefaultColor = SystemColors.ActiveCaption;
        /// <summary>
        /// Copied from GradientDefaultColor once, when the type is initialised; later changes to
        /// GradientDefaultColor do not move it.
        /// </summary>
        public static Color GradientBaseColor = GradientDefaultColor;
        public static Color Zvyraznit = Color.LightYellow;
        public static Color ProbihaNacitaniDatColor = Color.Orange;

        public static Color GradientLightColor
        {
            get { return ControlPaint.LightLight(GradientBaseColor); }
        }

        public static Color GradientMidleColor
        {
            get { return ControlPaint.Light(GradientBaseColor); }
        }

        public static Color GradientDarkColor
        {
            get { return ControlPaint.Dark(GradientBaseColor); }
        }

        public static Color NadpisNadAgendouColor
        {
            // Follows the dark shade, so it also tracks GradientBaseColor.
            get { return GradientDarkColor; }
        }

        /// <summary>
        /// true, pokud Windows pouzivaji zelene (olivove) XP tema.
        /// </summary>
        public static bool MaXPStyleZelenou()
        {
            // Returns false whenever the user has visual styles turned off, whatever the scheme
            // name is.
            return VisualStyleInformation.IsEnabledByUser && VisualStyleInformation.ColorScheme == "HomeStead";
        }
    }
}
