namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Diagram datoveho zdroje: XML dokumentu diagramu a XML procedury (tabulky, spojeni, sloupce).
    /// </summary>
    public interface IRDDatovyZdrojDiagram
    {
        string DiagramData { get; set; }
        string ProcData { get; set; }
    }
}
