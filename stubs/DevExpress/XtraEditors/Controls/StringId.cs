// Stand-in for DevExpress.XtraEditors.Controls.StringId (DevExpress WinForms): the ids of the editors' texts.
namespace DevExpress.XtraEditors.Controls
{
    public enum StringId
    {
        DateEditToday
    }
}
