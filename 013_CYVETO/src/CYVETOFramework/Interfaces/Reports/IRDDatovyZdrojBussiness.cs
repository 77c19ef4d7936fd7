namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Ulozeny datovy zdroj, jak ho nacita a uklada editor datovych zdroju (s diagramem).
    /// </summary>
    public interface IRDDatovyZdrojBussiness : IRDDatovyZdroj
    {
        int SelectTop { get; set; }
        bool JeToNovyObjekt { get; set; }
        IRDDatovyZdrojDiagram GetDiagram();
    }
}
