namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Sloupec datoveho zdroje v navrhu sestavy, urceny jmenem datove polozky.
    /// </summary>
    public interface IColumnBase
    {
        string SqlName { get; set; }
        string Caption { get; set; }
    }
}
