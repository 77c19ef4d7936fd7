// Stand-in for DevExpress.XtraEditors.Controls.BorderStyles (DevExpress WinForms), numbered as the project's AvBorderStyles that is passed to it.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        NoBorder = 0,
        Simple = 1,
        Flat = 2,
        HotFlat = 3,
        UltraFlat = 4,
        Style3D = 5,
        Office2003 = 6,
        Default = 7
    }
}
