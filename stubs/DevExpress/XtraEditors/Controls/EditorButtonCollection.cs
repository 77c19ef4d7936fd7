// Stand-in for DevExpress.XtraEditors.Controls.EditorButtonCollection (DevExpress WinForms): the buttons of a ButtonEdit.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Every add, insert, remove, replace or clear raises Changed, so AddRange of n buttons raises
    /// it n times.
    /// </summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal event System.EventHandler Changed;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton b in buttons)
                Add(b);
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        protected override void SetItem(int index, EditorButton item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, System.EventArgs.Empty);
        }
    }
}
