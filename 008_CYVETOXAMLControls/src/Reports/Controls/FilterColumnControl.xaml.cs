/*
 * Presents one IFilterColumn, held as DataContext, and mirrors its focus state.
 * IsPropertyEditorFocused is bound two-way to the data item's property of the same name, so a
 * left-button press that sets it to true writes true back to the column, where a list can find the
 * focused item.
 */
namespace CYVETO.XAMLControls.Reports.Controls
{
    using CYVETO.CYVETOFramework.Interfaces.Reports;
    using CYVETO.XAMLControls.Reports.Designer.Interfaces;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;

    public partial class FilterColumnControl : ContentControl, IPropertyEditorFocusable, INotifyPropertyChanged
    {
        public static readonly DependencyProperty IsPropertyEditorFocusedProperty =
            DependencyProperty.Register("IsPropertyEditorFocused", typeof(bool), typeof(FilterColumnControl));

        public FilterColumnControl()
        {
            this.InitializeComponent();
            // No Source is given, so the binding follows whatever DataContext is current,
            // including one set later through FilterColumn.
            var binding = new Binding("IsPropertyEditorFocused");
            binding.Mode = BindingMode.TwoWay;
            this.SetBinding(FilterColumnControl.IsPropertyEditorFocusedProperty, binding);
        }

        public IFilterColumn FilterColumn
        {
            get { return DataContext as IFilterColumn; }
            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// Shortcut for the Grid.Column attached property on this control.
        /// </summary>
        public int GridColumn
        {
            get
            {
                return (int)this.GetValue(Grid.ColumnProperty);
            }
            set
            {
                this.SetValue(Grid.ColumnProperty, value);
            }
        }

        public bool IsPropertyEditorFocused
        {
            get { return (bool)GetValue(IsPropertyEditorFocusedProperty); }
            set { SetValue(IsPropertyEditorFocusedProperty, value); }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // Runs in the preview phase, so the flag is set even when a child element handles the
            // click.
            this.IsPropertyEditorFocused = true;
            base.OnPreviewMouseLeftButtonDown(e);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
