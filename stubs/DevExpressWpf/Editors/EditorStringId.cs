// Stand-in for DevExpress.Xpf.Editors.EditorStringId (DevExpress WPF), written from its callers.
namespace DevExpress.Xpf.Editors
{
    public enum EditorStringId
    {
        SelectAll,
        MortgageCalculatorChartToolTipDetailsButton
    }
}
