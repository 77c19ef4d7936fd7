using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;


namespace CYVETO.XAMLControls.Reports.Controls {
    /// <summary>
    /// Interaction logic for PropertyListBox.xaml
    /// </summary>
    public partial class PropertyListBox : UserControl,IPropertyEditorFocusControler {
        public PropertyListBox() {
            InitializeComponent();
        }
        IPropertyEditorFocusable focusedObject=null;
        bool setFocusedObjectEnabled = true;

        /// <summary>
        /// The flag blocks re-entry. Setting IsPropertyEditorFocused can call back into this
        /// method, and without the flag that could recurse. The finally block re-arms the flag even
        /// if loading throws. obj must not be null.
        /// </summary>
        public void SetFocusedObject(CYVETO.XAMLControls.Reports.Designer.Interfaces.IPropertyEditorFocusable obj){
            if (setFocusedObjectEnabled) {
                try {
                    setFocusedObjectEnabled = false;

                    // Only one object has the focus flag at a time; the previous one is cleared
                    // first.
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

            // Lists every public property except those marked IgnorePropertyListBoxAttribute,
            // including inherited markings. Each row keeps the object and the property so the grid
            // can read and write the live value.
            var dataItems = properties.Where(pi => !pi.GetCustomAttributes(true).Where(attribute => attribute is IgnorePropertyListBoxAttribute).Any()).Select(pi => new PropertyListBoxDataItem { Data = obj, PropertyInfo = pi }).ToArray();
            var listData = new List<PropertyListBoxDataItem>(dataItems);
            dataGrid.ItemsSource = listData;
        }
    }

    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class IgnorePropertyListBoxAttribute : Attribute {

    }

    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class ReadOnlyPropertyListBoxAttribute : Attribute {
        public ReadOnlyPropertyListBoxAttribute() { }

        /// <summary>
        /// Vlastnost je jen pro cteni, dokud vlastnost s danym nazvem nema hodnotu true.
        /// </summary>
        public ReadOnlyPropertyListBoxAttribute(string supressConditionPropertyName) {
            SupressConditionPropertyName = supressConditionPropertyName;
        }

        public string SupressConditionPropertyName { get; set; }
    }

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
