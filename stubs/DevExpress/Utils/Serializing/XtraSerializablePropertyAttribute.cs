// Stand-in for DevExpress.Utils.Serializing.XtraSerializablePropertyAttribute (DevExpress): marks a property saved with a layout, as 007 uses it.
using System;

namespace DevExpress.Utils.Serializing
{
    [AttributeUsage(AttributeTargets.Property)]
    public class XtraSerializablePropertyAttribute : Attribute
    {
    }
}
