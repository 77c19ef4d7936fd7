/*
 * Binds one property of an object to a row of the property list editor. Caption comes from a
 * CaptionPropertyListBox attribute or falls back to the property name. Value reads and writes Data
 * through reflection, and IsReadOnly decides whether the setter does anything at all. Data and
 * PropertyInfo must both be set before any other member is used.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Radek editoru vlastnosti (PropertyListBox): popisek vlastnosti a jeji hodnota na zive ctena
    /// a zapisovana do objektu. Vlastnost s ReadOnlyPropertyListBox je jen pro cteni, dokud
    /// podminkova vlastnost (SupressConditionPropertyName) nema hodnotu true.
    /// </summary>
    public class PropertyListBoxDataItem
    {
        [Browsable(false)]
        public object Data { get; set; }

        [Browsable(false)]
        public PropertyInfo PropertyInfo { get; set; }

        public string Caption
        {
            get
            {
                CaptionPropertyListBoxAttribute popisek = (CaptionPropertyListBoxAttribute)Attribute.GetCustomAttribute(PropertyInfo, typeof(CaptionPropertyListBoxAttribute), true);
                return popisek != null && popisek.Caption != null ? popisek.Caption : PropertyInfo.Name;
            }
        }

        public object Value
        {
            get { return PropertyInfo.GetValue(Data, null); }
            set
            {
                if (IsReadOnly)
                    return;
                object hodnota = value;
                Type typ = PropertyInfo.PropertyType;
                // A write to a read-only row is dropped without error. A value of a different type
                // goes through the property type's TypeConverter, so the string "12" written to an
                // int property is stored as 12; null is stored as is.
                if (hodnota != null && !typ.IsInstanceOfType(hodnota))
                    hodnota = TypeDescriptor.GetConverter(typ).ConvertFrom(hodnota);
                PropertyInfo.SetValue(Data, hodnota, null);
            }
        }

        public bool IsReadOnly
        {
            get
            {
                if (!PropertyInfo.CanWrite)
                    return true;
                ReadOnlyPropertyListBoxAttribute jenProCteni = (ReadOnlyPropertyListBoxAttribute)Attribute.GetCustomAttribute(PropertyInfo, typeof(ReadOnlyPropertyListBoxAttribute), true);
                if (jenProCteni == null)
                    return false;
                if (string.IsNullOrEmpty(jenProCteni.SupressConditionPropertyName))
                    return true;
                PropertyInfo podminka = Data.GetType().GetProperty(jenProCteni.SupressConditionPropertyName);
                // The property becomes writable only when the condition property exists and
                // currently holds true. A missing condition property or any non-bool value keeps
                // it read-only.
                return podminka == null || !(podminka.GetValue(Data, null) is bool && (bool)podminka.GetValue(Data, null));
            }
        }
    }
}
