// Stand-in for DevExpress.LookAndFeel.LookAndFeelHelper (DevExpress WinForms): system colours as a look-and-feel paints them, as 006 uses it.
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public static class LookAndFeelHelper
    {
        /// <summary>
        /// The stand-in paints every look-and-feel with the system colours.
        /// </summary>
        public static Color GetSystemColor(UserLookAndFeel lookAndFeel, Color color)
        {
            return color;
        }
    }
}
