/*
 * Grid splitter that shows a resize cursor while the mouse is over it. It sets the
 * application-wide Mouse.OverrideCursor on enter and clears it on leave.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CYVETO.XAMLControls.Basic
{
    public class CYVETOGridSplitter : GridSplitter
    {
        public CYVETOGridSplitter()
        {

            MouseEnter += new MouseEventHandler(CYVETOGridSplitter_MouseEnter);
            MouseLeave += new MouseEventHandler(CYVETOGridSplitter_MouseLeave);

        }

        private void CYVETOGridSplitter_MouseEnter(object sender, MouseEventArgs e)
        {
            // Columns, including Auto resolved to columns, get a left-right cursor. Rows get an up-down cursor.
            Mouse.OverrideCursor = ResizesColumns() ? Cursors.SizeWE : Cursors.SizeNS;
        }

        /// <summary>
        /// Follows WPF's resolution of Auto. A horizontal alignment other than Stretch means
        /// columns, and a vertical alignment other than Stretch means rows. With both stretched,
        /// the thinner side decides: 5 wide and 300 tall resizes columns.
        /// </summary>
        private bool ResizesColumns()
        {
            if (ResizeDirection != GridResizeDirection.Auto)
                return ResizeDirection == GridResizeDirection.Columns;
            if (HorizontalAlignment != HorizontalAlignment.Stretch)
                return true;
            if (VerticalAlignment != VerticalAlignment.Stretch)
                return false;
            return ActualWidth <= ActualHeight;
        }

        private void CYVETOGridSplitter_MouseLeave(object sender, MouseEventArgs e)
        {
            // Clearing to null also removes any override cursor that other code set while the
            // pointer was here.
            Mouse.OverrideCursor = null;
        }
    }
}
