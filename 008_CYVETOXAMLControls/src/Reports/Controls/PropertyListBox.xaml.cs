using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;


namespace CYVETO.XAMLControls.Reports.Controls {
    /// <summary>
    /// Interaction logic for PropertyListBox.xaml
    /// </summary>
    public partial class PropertyListBox : UserControl,IPropertyEditorFocusControler {
        public PropertyListBox() {
            InitializeComponent();
            dataGrid.AutoGeneratingColumn += dataGrid_AutoGeneratingColumn;
        }

        /// <summary>
        /// Hodnota vlastnosti se edituje prvkem z jejiho EditControlPropertyListBoxAttribute (jeho
        /// ValueProperty se vaze na hodnotu), jinak textovym polem.
        /// </summary>
        private void dataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e) {
            // Only the Value column is replaced and other generated columns stay as they are; star
            // width 1 lets it take the remaining grid width.
            if (e.PropertyName != "Value")
                return;
            e.Column = new DataGridTemplateColumn() { Header = e.Column.Header, Width = new DataGridLength(1, DataGridLengthUnitType.Star), CellTemplateSelector = new EditControlTemplateSelector() };
        }

        private class EditControlTemplateSelector : System.Windows.Controls.DataTemplateSelector {
            /// <summary>
            /// A new template is built for each row, binding the editor two-way to the row's Value,
            /// with the source updated on lost focus.
            /// </summary>
            public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container) {
                PropertyListBoxDataItem dataItem = item as PropertyListBoxDataItem;
                EditControlPropertyListBoxAttribute editControl = dataItem == null ? null : (EditControlPropertyListBoxAttribute)Attribute.GetCustomAttribute(dataItem.PropertyInfo, typeof(EditControlPropertyListBoxAttribute), true);
                System.Windows.Data.Binding binding = new System.Windows.Data.Binding("Value") { Mode = System.Windows.Data.BindingMode.TwoWay, UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.LostFocus };
                System.Windows.FrameworkElementFactory factory;
                if (editControl != null && editControl.EditControlType != null) {
                    factory = new System.Windows.FrameworkElementFactory(editControl.EditControlType);
                    // The editor type may expose its own public static ValueProperty field,
                    // inherited ones included; if none is found, the base edit control's
                    // ValueProperty is bound instead.
                    FieldInfo valueField = editControl.EditControlType.GetField("ValueProperty", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
                    System.Windows.DependencyProperty valueProperty = valueField != null ? (System.Windows.DependencyProperty)valueField.GetValue(null) : PropertyListBoxBaseEditControl.ValueProperty;
                    factory.SetBinding(valueProperty, binding);
                    // Custom editors are disabled for read-only rows through the inverted
                    // IsReadOnly, whereas the fallback TextBox below stays enabled and only
                    // becomes read-only.
                    factory.SetBinding(UIElement.IsEnabledProperty, new System.Windows.Data.Binding("IsReadOnly") { Converter = new InverseBoolConverter() });
                }
                else {
                    factory = new System.Windows.FrameworkElementFactory(typeof(TextBox));
                    factory.SetBinding(TextBox.TextProperty, binding);
                    factory.SetBinding(TextBox.IsReadOnlyProperty, new System.Windows.Data.Binding("IsReadOnly") { Mode = System.Windows.Data.BindingMode.OneWay });
                }
                return new System.Windows.DataTemplate() { VisualTree = factory };
            }
        }

        /// <summary>
        /// Returns true for anything but boolean true, so null or a non-bool becomes true; both
        /// directions invert the same way.
        /// </summary>
        private class InverseBoolConverter : System.Windows.Data.IValueConverter {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
                return !(value is bool && (bool)value);
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
                return !(value is bool && (bool)value);
            }
        }
        IPropertyEditorFocusable focusedObject=null;

        /// <summary>
        /// Uroven zkusenosti uzivatele: vlastnosti s vyssi urovni (AccessLevelPropertyListBox) se nenabizeji.
        /// </summary>
        public static readonly System.Windows.DependencyProperty UserExperienceLevelProperty = System.Windows.DependencyProperty.Register("UserExperienceLevel",
            typeof(AccessLevelPropertyListBoxAttribute.LevelEnum), typeof(PropertyListBox), new System.Windows.PropertyMetadata(AccessLevelPropertyListBoxAttribute.LevelEnum.User,
                (d, e) => { PropertyListBox box = (PropertyListBox)d; if (box.focusedObject != null) box.loadProperty(box.focusedObject); }));

        public AccessLevelPropertyListBoxAttribute.LevelEnum UserExperienceLevel {
            get { return (AccessLevelPropertyListBoxAttribute.LevelEnum)GetValue(UserExperienceLevelProperty); }
            set { SetValue(UserExperienceLevelProperty, value); }
        }
        bool setFocusedObjectEnabled = true;

        public void SetFocusedObject(CYVETO.XAMLControls.Reports.Designer.Interfaces.IPropertyEditorFocusable obj){
            // The flag blocks nested calls: if changing IsPropertyEditorFocused leads back here,
            // the inner call does nothing. The finally block re-enables calls even when loading
            // throws. obj must not be null, since its focus flag is set right away.
            if (setFocusedObjectEnabled) {
                try {
                    setFocusedObjectEnabled = false;

                    if (focusedObject != null && focusedObject.IsPropertyEditorFocused)
                        focusedObject.IsPropertyEditorFocused = false;


                    focusedObject = obj;
                    focusedObject.IsPropertyEditorFocused = true;

                    loadProperty(obj);
                } finally
                {
                    setFocusedObjectEnabled = true;  
                }
            }
        }

        private void loadProperty(object obj) {
            var type = obj.GetType();
            var properties = type.GetProperties();

            // A property is hidden when it carries IgnorePropertyListBoxAttribute or an access
            // level above UserExperienceLevel, inherited attributes included. For example, at the
            // default User level any property whose level compares greater than User is left out.
            var dataItems = properties.Where(pi => !pi.GetCustomAttributes(true).Where(attribute => attribute is IgnorePropertyListBoxAttribute
                || (attribute is AccessLevelPropertyListBoxAttribute && ((AccessLevelPropertyListBoxAttribute)attribute).Level > UserExperienceLevel)).Any()).Select(pi => new PropertyListBoxDataItem { Data = obj, PropertyInfo = pi }).ToArray();
            var listData = new List<PropertyListBoxDataItem>(dataItems);
            dataGrid.ItemsSource = listData;
        }
    }

    /// <summary>
    /// Marks a property to be left out of the list; at most one per property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class IgnorePropertyListBoxAttribute : Attribute {

    }

    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class ReadOnlyPropertyListBoxAttribute : Attribute {
        /// <summary>
        /// The parameterless form sets no condition property.
        /// </summary>
        public ReadOnlyPropertyListBoxAttribute() { }

        /// <summary>
        /// Vlastnost je jen pro cteni, dokud vlastnost s danym nazvem nema hodnotu true.
        /// </summary>
        public ReadOnlyPropertyListBoxAttribute(string supressConditionPropertyName) {
            SupressConditionPropertyName = supressConditionPropertyName;
        }

        public string SupressConditionPropertyName { get; set; }
    }

    /// <summary>
    /// Can mark properties and fields; the caption is fixed by the constructor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public class CaptionPropertyListBoxAttribute : Attribute {
        string caption;
        public CaptionPropertyListBoxAttribute(string caption) {
            this.caption = caption;
        }

        public string Caption {
            get {
                return caption;
            }
        }
    }



}
