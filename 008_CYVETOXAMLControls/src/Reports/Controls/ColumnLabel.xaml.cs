/*
 * Shows a report column as a label. Assigning Column runs a change callback that checks the value
 * implements IColumnBaseForControl and makes it the control's DataContext, so bindings in the
 * markup resolve against the column. A left click then marks that same data context as focused in
 * the property editor. TextAlignment and PropertyEditorFocused are plain dependency properties
 * with no change logic here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;

namespace CYVETO.XAMLControls.Reports.Controls
{
    public partial class ColumnLabel : CYVETOUserControl
    {
        /// <summary>
        /// Interface wrapper nad RC
        /// </summary>
        public IFilterColumn Column
        {
            // Returns null when the stored value is not an IFilterColumn, because the property is
            // registered with the type IColumnBaseForControl.
            get { return GetValue(ColumnProperty) as IFilterColumn; }
            set { SetValue(ColumnProperty, value); }
        }
        public static DependencyProperty ColumnProperty = DependencyProperty.Register("Column", typeof(IColumnBaseForControl), typeof(ColumnLabel), new PropertyMetadata(onColumnChanged));

        /// <summary>
        /// Throws on null or on a value lacking IColumnBaseForControl, so clearing Column raises an
        /// exception; otherwise DataContext follows the new value.
        /// </summary>
        static void onColumnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue as IColumnBaseForControl == null)
                throw new Exception("Objekty vkládané do ColumnLabel.DataContext musí implementovat IColumnBaseForControl");

            (d as ColumnLabel).DataContext = e.NewValue;
        }
        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)GetValue(TextAlignmentProperty); }
            set { SetValue(TextAlignmentProperty, value); }
        }
        public static DependencyProperty TextAlignmentProperty = DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(ColumnLabel));


        /// <summary>
        /// Property wraper dependency property PropertyEditorFocused.
        /// </summary>
        public bool PropertyEditorFocused
        {
            get { return (bool)GetValue(PropertyEditorFocusedProperty); }
            set { SetValue(PropertyEditorFocusedProperty, value); }
        }
        public static DependencyProperty PropertyEditorFocusedProperty = DependencyProperty.Register("PropertyEditorFocused", typeof(bool), typeof(ColumnLabel));
        #region .ctor
        public ColumnLabel()
        {
            InitializeComponent();
           
        }
        #endregion

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // The flag is set after the base handler runs, and only when the data context is a
            // column, so a label with no column assigned ignores clicks.
            if (DataContext is IColumnBaseForControl)
            {
                ((this.DataContext as IColumnBaseForControl) as IPropertyEditorFocusable).IsPropertyEditorFocused = true;
            }
        }
    }
}
