/*
 * Opens the standard collection editor on the Styles of a style sheet.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace JalveVex.Reporting.DOM.Design
{
    // Edits the styles of a style sheet in the collection editor.
    public class StyleSheetEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            StyleSheet sheet = value as StyleSheet ?? new StyleSheet();
            // A value that is not a StyleSheet is replaced by a new one. The collection editor's
            // return value is not used: Styles is edited in place and this sheet object is
            // returned.
            new CollectionEditor(typeof(StyleCollection)).EditValue(context, provider, sheet.Styles);
            return sheet;
        }
    }
}
