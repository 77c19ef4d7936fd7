// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit (DevExpress WinForms): a code-list editor's settings; in a grid cell it is a drop-down list of the data source.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemLookUpEdit()
        {
            ValueMember = "";
            DisplayMember = "";
            NullText = "";
        }

        public object DataSource { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public string NullText { get; set; }
        public bool CaseSensitiveSearch { get; set; }

        public override string EditorTypeName
        {
            get { return EditorNames.LookUpEdit; }
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            RaiseEditValueChanged(sender, e);
        }

        /// <summary>
        /// Only a WinForms ComboBox is hooked here. DevExpress's LookUpEdit is its own popup editor
        /// and does not use a ComboBox.
        /// </summary>
        protected internal override void AttachEditor(Control editor)
        {
            ComboBox combo = editor as ComboBox;
            if (combo == null)
            {
                base.AttachEditor(editor);
                return;
            }
            combo.KeyUp += OnComboKeyUp;
            combo.SelectedIndexChanged += OnSelectedIndexChanged;
        }

        protected internal override void DetachEditor(Control editor)
        {
            ComboBox combo = editor as ComboBox;
            if (combo == null)
            {
                base.DetachEditor(editor);
                return;
            }
            combo.KeyUp -= OnComboKeyUp;
            combo.SelectedIndexChanged -= OnSelectedIndexChanged;
        }

        private void OnComboKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && sender is ComboBox)
                ((ComboBox)sender).SelectedIndex = -1;
        }
    }
}
