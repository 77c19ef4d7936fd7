/*
 * Opens a modal form with a rich text box to edit an RTF string, and reuses TextEditor's button
 * panel and dialog display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace JalveVex.Reporting.DOM.Design
{
    // Edits RTF text in a rich text box; the value is the RTF source.
    public class RichTextEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (Form f = new Form())
            using (RichTextBox box = new RichTextBox())
            {
                f.Text = "RTF";
                f.Size = new Size(560, 400);
                f.StartPosition = FormStartPosition.CenterParent;
                box.Dock = DockStyle.Fill;
                string rtf = value as string ?? string.Empty;
                // Text that does not start with the RTF header is loaded as plain text, so after
                // OK it comes back converted to RTF.
                if (rtf.StartsWith("{\\rtf"))
                    box.Rtf = rtf;
                else
                    box.Text = rtf;
                f.Controls.Add(box);
                TextEditor.AddButtons(f);
                // After OK the result is always the box's RTF; after a cancel the original value
                // is returned.
                if (TextEditor.ShowDialog(provider, f) == DialogResult.OK)
                    return box.Rtf;
            }
            return value;
        }
    }
}
