/*
 * A focusable, double-buffered control that repaints fully on resize and keeps the navigation keys
 * for itself.
 */
using System.Windows.Forms;

namespace JalveVex.Reporting.View
{
    // The surface the views paint on: double buffered, focusable, and it gets the arrow keys.
    public class PaintBox : Control
    {
        public PaintBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Masking with KeyCode drops the modifiers, so these keys with Shift or Ctrl also
            // reach KeyDown instead of moving focus to another control.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }
    }
}
