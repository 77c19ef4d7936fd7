/*
 * Supplies the style names from the style sheet of the edited control's document to the shared
 * drop-down list.
 */
using System.Collections;
using System.ComponentModel;

namespace JalveVex.Reporting.DOM.Design
{
    // Picks StyleName from the styles of the control's document.
    public class StyleEditor : ListDropDownEditor
    {
        protected override string[] GetNames(ITypeDescriptorContext context)
        {
            ArrayList names = new ArrayList();
            // With no ReportControl instance, document or style sheet, the array is empty and the
            // list shows only the empty entry.
            ReportControl c = context == null ? null : context.Instance as ReportControl;
            if (c != null && c.Document != null && c.Document.StyleSheet != null)
                foreach (Style s in c.Document.StyleSheet.Styles)
                    names.Add(s.Name);
            return (string[])names.ToArray(typeof(string));
        }
    }
}
