// Part of the DevExpress stand-in (DevExpress.Utils.Text): text drawing used by the calendar painter.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Text
{
    internal static class TextUtils
    {
        /// <summary>
        /// Draws one line of text in the bounds, placed as the alignment says (Default is centred).
        /// </summary>
        public static void DrawString(Graphics g, string text, Font font, Color color, Rectangle bounds, HorzAlignment alignment)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding;
            if (alignment == HorzAlignment.Near)
                flags |= TextFormatFlags.Left;
            else if (alignment == HorzAlignment.Far)
                flags |= TextFormatFlags.Right;
            else
                flags |= TextFormatFlags.HorizontalCenter;
            TextRenderer.DrawText(g, text, font, bounds, color, flags);
        }
    }
}
