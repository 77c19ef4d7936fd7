/*
 * Edits a string property in a modal form that holds a multi-line text box, with OK and cancel
 * buttons on a panel at the bottom. The title and font come from virtual methods that a subclass
 * can override. AddButtons and ShowDialog are shared with RichTextEditor. AddButtons builds the
 * button panel; ShowDialog shows the form through the property grid's editor service when there is
 * one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace JalveVex.Reporting.DOM.Design
{
    // Edits a long string property in a dialog with a multi-line text box.
    public class TextEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        protected virtual Font GetEditorFont()
        {
            return Control.DefaultFont;
        }

        protected virtual string GetTitle(ITypeDescriptorContext context)
        {
            // The title is the property's display name, or a fixed fallback when there is no
            // property descriptor.
            return context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.DisplayName : "Text";
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (Form f = new Form())
            using (System.Windows.Forms.TextBox box = new System.Windows.Forms.TextBox())
            {
                f.Text = GetTitle(context);
                f.Size = new Size(560, 400);
                f.StartPosition = FormStartPosition.CenterParent;
                box.Multiline = true;
                // Return and Tab go into the text instead of moving focus or closing the form.
                box.AcceptsReturn = true;
                box.AcceptsTab = true;
                box.ScrollBars = ScrollBars.Both;
                box.WordWrap = false;
                box.Font = GetEditorFont();
                box.Dock = DockStyle.Fill;
                // A null or non-string value starts the box empty.
                box.Text = value as string ?? string.Empty;
                f.Controls.Add(box);
                AddButtons(f);
                if (ShowDialog(provider, f) == DialogResult.OK)
                    return box.Text;
            }
            // A cancel, or closing the form, keeps the original value.
            return value;
        }

        internal static void AddButtons(Form f)
        {
            Panel panel = new Panel();
            panel.Dock = DockStyle.Bottom;
            panel.Height = 36;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // The positions use the panel's width before docking resizes it; the right anchor
            // keeps both buttons the same distance from the right edge once the panel is resized.
            ok.Location = new Point(panel.Width - 170, 6);
            Button cancel = new Button();
            cancel.Text = "Storno";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cancel.Location = new Point(panel.Width - 85, 6);
            panel.Controls.Add(ok);
            panel.Controls.Add(cancel);
            f.Controls.Add(panel);
            // Escape closes the form with Cancel. No accept button is set, so Enter stays in the
            // text box and OK needs a click.
            f.CancelButton = cancel;
        }

        internal static DialogResult ShowDialog(IServiceProvider provider, Form f)
        {
            IWindowsFormsEditorService es = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Inside a property grid the editor service shows the dialog; otherwise the form runs
            // its own modal loop.
            return es != null ? es.ShowDialog(f) : f.ShowDialog();
        }
    }
}
