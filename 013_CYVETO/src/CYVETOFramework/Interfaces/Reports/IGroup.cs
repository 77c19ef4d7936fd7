namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Sloupec, podle ktereho se sestava seskupuje.
    /// </summary>
    public interface IGroup : IVisibleColumn
    {
    }
}
