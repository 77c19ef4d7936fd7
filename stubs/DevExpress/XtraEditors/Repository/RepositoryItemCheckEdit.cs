// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit (DevExpress WinForms): a check box editor's settings; a grid column with it shows check boxes.
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public override string EditorTypeName
        {
            get { return EditorNames.CheckEdit; }
        }
    }
}
