// Stand-in for DevExpress.XtraEditors.Controls.PopupBorderStyles (DevExpress WinForms), written from its callers.
namespace DevExpress.XtraEditors.Controls
{
    public enum PopupBorderStyles
    {
        Default,
        Simple,
        Flat,
        Style3D,
        NoBorder
    }
}
