/*
 * Finds the ScrollViewer inside a DataGrid's template and copies one grid's horizontal scroll
 * position onto another.
 */
using System.Windows.Controls;
using System.Windows.Media;


namespace CYVETO.XAMLControls.Custom.SSWMSRWGrid
{
    public static class DataGridExtensions
    {
        /// <summary>
        /// Moves the local grid to the source grid's horizontal offset. It does nothing when either
        /// grid's inner viewer can't be found.
        /// </summary>
        public static void SetHorizontalScrollViewerOffset(this DataGrid localGrid, DataGrid sourceGrid)
        {
            ScrollViewer sw1 = sourceGrid.GetInnerScrollViewer();
            ScrollViewer sw2 = localGrid.GetInnerScrollViewer();
            if (sw1 != null && sw2 != null)
                sw2.ScrollToHorizontalOffset(sw1.HorizontalOffset);
        }

        /// <summary>
        /// Expects the first visual child to be a Decorator wrapping the ScrollViewer. It returns
        /// null when the grid has no visual children yet, such as before its template is applied,
        /// or when that shape doesn't match.
        /// </summary>
        public static ScrollViewer GetInnerScrollViewer(this DataGrid grid)
        {
            ScrollViewer sw = null;
            if (VisualTreeHelper.GetChildrenCount(grid) > 0)            
            {
                var decorator = VisualTreeHelper.GetChild(grid, 0) as Decorator;
                if (decorator != null)
                {
                    sw = decorator.Child as ScrollViewer;
                }
            }
            return sw;
        }
    }
}
