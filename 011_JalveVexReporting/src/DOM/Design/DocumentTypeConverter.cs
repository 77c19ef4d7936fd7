using System;
using System.ComponentModel;
using System.Globalization;

namespace JalveVex.Reporting.DOM.Design
{
    // Shows a document in a property grid by its title and lets its settings be expanded.
    public class DocumentTypeConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            Document doc = value as Document;
            if (destinationType == typeof(string) && doc != null)
                return doc.Title != string.Empty ? doc.Title : "(Document)";
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
