// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemDateEdit (DevExpress WinForms): a date editor's settings; in a grid cell the date is typed as text.
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public BorderStyles ButtonsStyle { get; set; }

        public PopupBorderStyles PopupBorderStyle { get; set; }

        public override string EditorTypeName
        {
            get { return EditorNames.DateEdit; }
        }
    }
}
