/*
 * Lists the columns of a data source so they can be dragged into the report or added by
 * double-click. An IDataSourceController supplies the column list and the data source selector,
 * and gets this control back as its visual. Selections in the selector and double-click inserts
 * are passed on to the controller. While a column drag is under way, DragDropHelper's global
 * events put the dragged column into this list and, unless the drop owner is this list, take it
 * out again.
 */
namespace CYVETO.XAMLControls.Reports.Controls
{
    using CYVETO.CYVETOFramework.Interfaces.Reports;
    using CYVETO.XAMLControls.Basic;
    using CYVETO.XAMLControls.Reports.Designer;
    using CYVETO.XAMLControls.Reports.Designer.Interfaces;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using CYVETO.XAMLControls.Utils;

    public partial class DataSourceListBox : CYVETOUserControl, IDataSourceVisual
    {
        public static DependencyProperty ItemsSourceProperty
            = DependencyProperty.Register("ItemsSource", typeof(IList<IFilterColumn>), typeof(DataSourceListBox));
        public static DependencyProperty DragDropHelperProperty
            = DependencyProperty.Register("DragDropHelper", typeof(DragDropHelper), typeof(DataSourceListBox),
                new PropertyMetadata(
                    (d, e) =>
                    {
                        // Subscribes this control to the new helper's StartGlobalDrag and
                        // EndGlobalDrop; NewValue must not be null.
                        var dd = e.NewValue as DragDropHelper;
                        var ddlb = d as DataSourceListBox;
                        dd.StartGlobalDrag += new DragDropHelper.GlobalDragDropDelegate(ddlb.DataSourceListBox_StartGlobalDrag);
                        dd.EndGlobalDrop += new DragDropHelper.GlobalDragDropDelegate(ddlb.dragDropHelper_EndGlobalDrop);
                    }));

        private IDataSourceController dataSourceControler;

        public IDataSourceController DataSourceControler
        {
            get { return dataSourceControler; }
            set
            {
                // Setting a controller also registers this control as its DataSourceVisual, shows
                // its DataSourceSelector in DataSourceSelectorContainer, and routes that
                // selector's selections to OnDataSourceSelect; the value must not be null.
                this.dataSourceControler = value;
                dataSourceControler.DataSourceVisual = this;
                DataSourceSelectorContainer.Content = value.DataSourceSelector;
                value.DataSourceSelector.OnDataSourceSelect = new OnDataSourceSelectDelegate(this.OnDataSourceSelect);
            }
        }

        private void onDataSourceControlerChanged()
        {
            // Binds ItemsSource to the controller's ItemsSource collection itself, with no Path.
            var binding = new Binding();
            binding.Source = DataSourceControler.ItemsSource;
            this.SetBinding(DataSourceListBox.ItemsSourceProperty, binding);
        }

        /// <summary>
        /// Held only in this field; the selector that is displayed comes from DataSourceControler.
        /// </summary>
        private IDataSourceSelector dataSourceSelector;
        public IDataSourceSelector DataSourceSelector
        {
            get { return dataSourceSelector; }
            set { dataSourceSelector = value; }
        }

        public void OnDataSourceSelect(object sender, IRDDatovyZdroj rDDatovyZdroj)
        {
            this.DataSourceControler.OnSelectDataSource(rDDatovyZdroj);
        }

        public DataSourceListBox()
        {
            this.InitializeComponent();
            // Makes the control its own DataContext, so bindings in its XAML resolve against
            // properties such as ItemsSource.
            this.DataContext = this;
        }

        public IList<IFilterColumn> ItemsSource
        {
            get { return GetValue(ItemsSourceProperty) as IList<IFilterColumn>; }
            set { SetValue(ItemsSourceProperty, value); }
        }

        private void DataSourceListBox_StartGlobalDrag(ItemsControl owner, object draggedObject)
        {
            // Columns are matched by SqlName, so a dragged column whose SqlName is already listed
            // is not added twice.
            if (!ItemsSource.Any(filterColumn => filterColumn.SqlName == (draggedObject as IFilterColumn).SqlName))
            {
                ItemsSource.Add(draggedObject as IFilterColumn);
            }
        }

        private void dragDropHelper_EndGlobalDrop(ItemsControl owner, object draggedObject)
        {
            // The column stays in the list only when the owner reported for the drop is this
            // control's listBox.
            if (owner != listBox) ItemsSource.Remove(draggedObject as IFilterColumn);
        }

        public DragDropHelper DragDropHelper
        {
            get { return GetValue(DragDropHelperProperty) as DragDropHelper; }
            set { SetValue(DragDropHelperProperty, value); }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            this.DragDropHelper.OnMouseDown(e);
            base.OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            this.DragDropHelper.OnMouseUp(e);
            base.OnPreviewMouseLeftButtonUp(e);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            // Dragging out of the list leaves ItemsSource untouched; the callback only wraps the
            // column in a ColumnLabel for the helper.
            this.DragDropHelper.OnMouseMove<ContentPresenter, IFilterColumn>(e, listBox, (draggedObject) =>
            {
                return new ColumnLabel() { Column = draggedObject };
            });
            base.OnPreviewMouseMove(e);
        }

        private void listBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Inserts the first list item whose IsPropertyEditorFocused is true into the report
            // columns through the controller; if no item is focused, nothing happens.
            var pef = getPropertyEditorFocusedObject();
            if (pef != null)
            {
                this.dataSourceControler.InsertToColumns(pef as IFilterColumn);
            }
        }

        private IPropertyEditorFocusable getPropertyEditorFocusedObject()
        {
            IPropertyEditorFocusable result = null;
            // Items that do not implement IPropertyEditorFocusable are skipped; the result is null
            // when none is focused.
            foreach (var item in this.listBox.ItemsSource)
            {
                if (
                    item is IPropertyEditorFocusable && 
                    (item as IPropertyEditorFocusable).IsPropertyEditorFocused)
                {
                    result = item as IPropertyEditorFocusable;
                    break;
                }
            }
            return result;
        }
    }
}
