/*
 * Gives script properties a shared fixed-width font and a dialog title that names the edited
 * component. When the component has no name, the base title is left unchanged.
 */
using System.ComponentModel;
using System.Drawing;

namespace JalveVex.Reporting.DOM.Design
{
    // Edits a script property (in the document's script language) in a fixed-width font.
    public class ScriptEditor : TextEditor
    {
        private static readonly Font ScriptFont = new Font(FontFamily.GenericMonospace, 10);

        protected override Font GetEditorFont()
        {
            return ScriptFont;
        }

        protected override string GetTitle(ITypeDescriptorContext context)
        {
            ReportComponent c = context == null ? null : context.Instance as ReportComponent;
            // With a component named "Detail1", " - Detail1" is added to the base title.
            return base.GetTitle(context) + (c != null && c.Name != string.Empty ? " - " + c.Name : string.Empty);
        }
    }
}
