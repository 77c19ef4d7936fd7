// Stand-in for the enumerations of Microsoft.Reporting.WinForms (Microsoft ReportViewer) that parts 008 and 014 use.
namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode
    {
        FullPage,
        PageWidth,
        Percent
    }

    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public enum PageCountMode
    {
        Estimate,
        Actual
    }
}
