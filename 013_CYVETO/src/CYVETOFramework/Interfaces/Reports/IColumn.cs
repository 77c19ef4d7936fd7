namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Zobrazeny sloupec sestavy.
    /// </summary>
    public interface IColumn : IVisibleColumn
    {
    }
}
