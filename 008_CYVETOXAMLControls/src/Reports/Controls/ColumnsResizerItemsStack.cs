using System.Windows;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Containes <c>ColumnControl</c> items.
    /// </summary>
    public class ColumnsResizerItemsStack : ItemsStack 
    {
        /// <summary>Overrides the default GetContainerForItemOverride to create our own instance of ColumnControl class.</summary>
        /// <returns>Instance of <c>ColumnControl</c> class.</returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Every item that is not already a ColumnControl gets a fresh ColumnControl. This
            // provides its zoom-aware width and resize handling.
            return new ColumnControl();
        }

        /// <summary>Overrides the IsItemItsOwnContainerOverride default method.</summary>
        /// <param name="item">Item to check.</param>
        /// <returns>True - when item is type of <c>ColumnControl</c> class.</returns>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // An item that is already a ColumnControl is used directly instead of being wrapped.
            return item is ColumnControl;
        }

    }
}
