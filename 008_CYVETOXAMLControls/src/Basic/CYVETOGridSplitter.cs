using System.Windows.Controls;
using System.Windows.Input;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// While the pointer is over the splitter, the resize cursor is forced for the whole
    /// application.
    /// </summary>
    public class CYVETOGridSplitter : GridSplitter
    {
        public CYVETOGridSplitter()
        {

            MouseEnter += new MouseEventHandler(CYVETOGridSplitter_MouseEnter);
            MouseLeave += new MouseEventHandler(CYVETOGridSplitter_MouseLeave);

        }

        private void CYVETOGridSplitter_MouseEnter(object sender, MouseEventArgs e)
        {
            // Columns get a left-right cursor. Any other direction gets an up-down cursor.
            Mouse.OverrideCursor = ResizeDirection == GridResizeDirection.Columns ? Cursors.SizeWE : Cursors.SizeNS;
        }

        private void CYVETOGridSplitter_MouseLeave(object sender, MouseEventArgs e)
        {
            // Clearing the override is also needed during a drag, because a leave event would
            // reset any override cursor someone else set.
            Mouse.OverrideCursor = null;
        }
    }
}
