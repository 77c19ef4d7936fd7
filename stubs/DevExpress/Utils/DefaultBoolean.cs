// Stand-in for DevExpress.Utils.DefaultBoolean (DevExpress WinForms), written from its callers.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
