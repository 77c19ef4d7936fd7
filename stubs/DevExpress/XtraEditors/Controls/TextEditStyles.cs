// Stand-in for DevExpress.XtraEditors.Controls.TextEditStyles (DevExpress WinForms): Standard shows the text box, HideTextEditor leaves only the buttons.
namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }
}
