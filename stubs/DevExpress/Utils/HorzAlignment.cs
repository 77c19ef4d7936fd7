// Stand-in for DevExpress.Utils.HorzAlignment (DevExpress WinForms), written from its callers.
namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }
}
