/*
 * An items control that lays its items out in a single horizontal virtualizing row. Each item is
 * wrapped in an ItemsStackItem container unless the item already is one.
 */
using System.Windows;
using System.Windows.Controls;

using CYVETO.XAMLControls.Basic;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.XAMLControls.Custom
{
    public class ItemsStack : ItemsControl
    {
        public ItemsStack()
        {
            FrameworkElementFactory panel =
                new FrameworkElementFactory(typeof(VirtualizingStackPanel));
            panel.SetValue(VirtualizingStackPanel.OrientationProperty,
                Orientation.Horizontal);
            this.ItemsPanel = new ItemsPanelTemplate(panel);
        }

        /// <summary>
        /// Items that are already ItemsStackItem instances act as their own containers, so they are
        /// never wrapped a second time.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ItemsStackItem;
        }
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ItemsStackItem();
        }
    }

    public class ItemsStackItem : ContentControl
    {
        public ItemsStackItem()
        {
        }

    }
}
