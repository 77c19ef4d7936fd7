// Stand-in for DevExpress.Utils.VertAlignment (DevExpress WinForms), written from its callers.
namespace DevExpress.Utils
{
    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }
}
