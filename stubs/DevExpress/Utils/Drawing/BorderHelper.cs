// Stand-in for DevExpress.Utils.Drawing.BorderHelper (DevExpress WinForms): gives the painter of a border style.
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils.Drawing
{
    public static class BorderHelper
    {
        public static BorderPainter GetPainter(BorderStyles style, UserLookAndFeel lookAndFeel)
        {
            return new BorderPainter(style);
        }
    }
}
