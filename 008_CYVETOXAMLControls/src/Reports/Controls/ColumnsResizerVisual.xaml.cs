/*
 * Shows a report's columns in an items stack where they can be resized, reordered by drag and
 * drop, and joined by columns dragged in from elsewhere. The IColumnsResizer given through
 * ColumnResizer owns the column list. Its ItemsSource is bound into this control's ItemsSource,
 * and inserts and removals go back to it. Mouse and drag events go to the shared DragDropHelper,
 * which must be set before any mouse input arrives. Zoom comes from the enclosing ReportDesigner
 * and drives both the bound markers and the control's width.
 */
namespace CYVETO.XAMLControls.Reports.Controls
{
    using CYVETO.XAMLControls.Reports.Designer.Interfaces;
    using System.Collections;
    using System.Windows;
    using System;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using CYVETO.XAMLControls.Utils;
    using System.ComponentModel;
    using CYVETO.CYVETOFramework.Interfaces.Reports;
    using CYVETO.XAMLControls.Basic;

    public partial class ColumnsResizerVisual : CYVETOUserControl
    {
        /// <summary>
        /// Lower bound used by updateWidth; it is reset to 0 whenever ItemsSource changes.
        /// </summary>
        private int lastWidth = 0;

        private IColumnsResizer columnResizer;

        public ColumnsResizerVisual()
        {
            this.InitializeComponent();
            // Ties Zoom to the Zoom of the nearest ReportDesigner ancestor, so the ZoomProperty
            // callback runs whenever the designer zooms.
            this.SetBinding(ZoomProperty, new Binding("Zoom") { RelativeSource = new RelativeSource() { AncestorType = typeof(ReportDesigner) } });
        }

        public IColumnsResizer ColumnResizer
        {
            get { return columnResizer; }
            // The new resizer must implement INotifyPropertyChanged; when it reports an
            // ItemsSource change, the binding is rebuilt so the stack follows a replaced list.
            // Assigning the same instance again does nothing.
            set
            {
                if (columnResizer != value)
                {
                    columnResizer = value;
                    (columnResizer as INotifyPropertyChanged).PropertyChanged += new PropertyChangedEventHandler(ColumnsResizerVisual_PropertyChanged);                
                    this.onColumnResizerChanged();
                }
            }
        }

        private void onColumnResizerChanged()
        {
            // A binding with a Source and no Path binds ItemsSource to the collection object
            // itself; the ItemsSource callback then resets lastWidth to 0.
            var binding = new Binding();
            binding.Source = columnResizer.ItemsSource;
            this.SetBinding(ColumnsResizerVisual.ItemsSourceProperty, binding);
        }

        private void ColumnsResizerVisual_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ItemsSource") this.onColumnResizerChanged();
        }

        public static DependencyProperty ItemsSourceProperty
            = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ColumnsResizerVisual), new PropertyMetadata(
                    (d, e) =>
                    {
                        (d as ColumnsResizerVisual).lastWidth = 0;
                    }
                ));
        public IList ItemsSource
        {
            get { return GetValue(ItemsSourceProperty) as IList; }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Passes each mouse move over this control to the ColumnControl container of every item
        /// through ParentMouseMove.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            foreach (var item in ItemsSource)
            {
                var cc = itemsStack.ItemContainerGenerator.ContainerFromItem(item) as ColumnControl;
                cc.ParentMouseMove(e);
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// A column's resize request is redirected to the column on its left, which gets
        /// property-editor focus and starts resizing. For example, a request from the item at index
        /// 2 resizes index 1; index 0, or an item not in the list (index -1), does nothing.
        /// </summary>
        public void ChildResizeRequest(ColumnControl sender, MouseButtonEventArgs e)
        {
            var dragged = itemsStack.ItemContainerGenerator.ItemFromContainer(sender) as IColumn;
            int index = this.ItemsSource.IndexOf(dragged);
            if (index > 0)
            {
                var left = itemsStack.ItemContainerGenerator.ContainerFromItem(this.ItemsSource[index - 1]) as ColumnControl;
                left.SetPropertyEditorFocus();
                left.StartResizing(e);
            }
        }

        public static DependencyProperty DragDropHelperProperty
            = DependencyProperty.Register("DragDropHelper", typeof(DragDropHelper), typeof(ColumnsResizerVisual));
        public DragDropHelper DragDropHelper
        {
            get { return GetValue(DragDropHelperProperty) as DragDropHelper; }
            set { SetValue(DragDropHelperProperty, value); }
        }

        public static DependencyProperty ZoomProperty = DependencyProperty.Register("Zoom", typeof(double), typeof(ColumnsResizerVisual), 
            new PropertyMetadata(
                (d, e) =>
                {
                    ColumnsResizerVisual item = d as ColumnsResizerVisual;
                    // Marker offsets scale linearly with Zoom, e.g. Zoom 2 places the portrait
                    // marker at 1018 and the landscape marker at 1510; the width is then
                    // recomputed for the new zoom.
                    item.PortraitBoundMarker.Margin = new Thickness(509 * item.Zoom, 0, 0, 0);
                    item.LandscapeBoundMarker.Margin = new Thickness(755 * item.Zoom, 0, 0, 0);
                    item.updateWidth();
                }));
        public double Zoom
        {
            get { return (double)GetValue(ZoomProperty); }
            set { SetValue(ZoomProperty, value); }
        }

        /// <summary>
        /// Accepts an IFilterColumn only when DragDropHelper.CanDrop allows it for this resizer.
        /// The insertion point is the column under the drop. Dropping on that column's innerSizer
        /// element shifts it to the following column, or to null when it is the last one, and a
        /// drop outside any column also gives null. base.OnDrop and OnEndDrop run whether or not
        /// the drop was accepted.
        /// </summary>
        protected override void OnDrop(DragEventArgs e)
        {
            var columnBase = e.Data.GetData(typeof(IFilterColumn)) as IFilterColumn;

            if (canDrop(columnBase))
            {
                var cc = TreeHelper.TryFindParent<ColumnControl>(e.OriginalSource as DependencyObject);
                IColumn dittoObject = null;

                if (cc != null)
                {
                    dittoObject = itemsStack.ItemContainerGenerator.ItemFromContainer(cc) as IColumn;
                    if ((e.OriginalSource as FrameworkElement).Name == "innerSizer")
                    {
                        int index = this.ItemsSource.IndexOf(dittoObject);
                        if (index < this.ItemsSource.Count - 1) dittoObject = ItemsSource[index + 1] as IColumn;
                        else dittoObject = null;
                    }
                }

                if (columnBase != null)
                {
                    this.ColumnResizer.InsertBefore(dittoObject, columnBase);
                }
            }

            base.OnDrop(e);
            this.DragDropHelper.OnEndDrop(e.OriginalSource as ItemsControl, columnBase);
        }

        private bool canDrop(IFilterColumn columnBase)
        {
            return this.DragDropHelper.CanDrop(ColumnResizer, columnBase);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            var columnBase = e.Data.GetData(typeof(IFilterColumn)) as IFilterColumn;
            // The drag is refused (None) only when it carries an IFilterColumn that CanDrop
            // rejects; data without a column still shows Move.
            if (columnBase != null && !canDrop(columnBase)) e.Effects = DragDropEffects.None;
            else e.Effects = DragDropEffects.Move;
            base.OnDragEnter(e);
        }

        protected override void OnDragLeave(DragEventArgs e)
        {
            e.Effects = DragDropEffects.Move;
            base.OnDragLeave(e);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            this.DragDropHelper.OnMouseDown(e);
            base.OnMouseLeftButtonDown(e);
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            this.DragDropHelper.OnMouseUp(e);
            base.OnPreviewMouseLeftButtonUp(e);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            // When the helper calls back with the dragged object, the column is taken out of the
            // resizer and a ColumnLabel for it is returned to the helper; a later accepted OnDrop
            // inserts it again at the drop point.
            this.DragDropHelper.OnMouseMove<ColumnControl, IFilterColumn>(e, itemsStack, (draggedObject) =>
            {
                ColumnResizer.Remove(draggedObject as IColumn);
                return new ColumnLabel() { Column = draggedObject };
            });
            base.OnPreviewMouseMove(e);
        }

        private void itemsStack_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.updateWidth();
        }

        private void updateWidth()
        {
            // Width is the largest of lastWidth, the stack width plus 50, and 1000 times Zoom;
            // e.g. a 1200-wide stack at Zoom 1.5 gives max(0, 1250, 1500) = 1500.
            this.Width = Math.Max(lastWidth, Math.Max(itemsStack.ActualWidth + 50, 1000 * this.Zoom));
        }
    }
}
