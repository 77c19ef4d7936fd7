using System;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Urcuje ovladaci prvek (PropertyListBoxBaseEditControl nebo prvek s vlastnosti Value),
    /// kterym editor vlastnosti (PropertyListBox) vlastnost edituje.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class EditControlPropertyListBoxAttribute : Attribute
    {
        public EditControlPropertyListBoxAttribute(Type editControlType)
        {
            EditControlType = editControlType;
        }

        public Type EditControlType { get; private set; }
    }
}
