// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTextEdit (DevExpress WinForms): a text editor's settings, with its input mask.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly MaskProperties mask = new MaskProperties();

        public MaskProperties Mask { get { return mask; } }

        public override string EditorTypeName
        {
            get { return EditorNames.TextEdit; }
        }

        /// <summary>
        /// Refuses a typed character that would make the text break the mask.
        /// </summary>
        internal void OnEditorKeyPress(object sender, KeyPressEventArgs e)
        {
            // The text that would result from each typed character is checked with IsValid, so
            // pasted text is never checked in this stub. DevExpress masks check pasted input too.
            TextBox tb = sender as TextBox;
            if (tb == null || char.IsControl(e.KeyChar))
                return;
            string text = tb.Text.Remove(tb.SelectionStart, tb.SelectionLength).Insert(tb.SelectionStart, e.KeyChar.ToString());
            if (!mask.IsValid(text))
                e.Handled = true;
        }

        private void OnEditorTextChanged(object sender, EventArgs e)
        {
            RaiseEditValueChanged(sender, e);
        }

        protected internal override void AttachEditor(Control editor)
        {
            base.AttachEditor(editor);
            editor.KeyPress += OnEditorKeyPress;
            editor.TextChanged += OnEditorTextChanged;
        }

        protected internal override void DetachEditor(Control editor)
        {
            base.DetachEditor(editor);
            editor.KeyPress -= OnEditorKeyPress;
            editor.TextChanged -= OnEditorTextChanged;
        }
    }
}
