// Stand-in for DevExpress.Utils.FormatType (DevExpress WinForms), written from its callers.
namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }
}
