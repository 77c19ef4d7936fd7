// Stand-in for DevExpress.XtraEditors.Controls.ButtonPredefines (DevExpress WinForms): the look of an editor button.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Ellipsis,
        Combo,
        Glyph
    }
}
