namespace CYVETO.CYVETODiagramFramework.Interfaces
{
    /// <summary>
    /// Okno designeru diagramu, kteremu platno hlasi vyber prvku a zmenu diagramu.
    /// </summary>
    public interface IOnSelect
    {
        void OnSelect(IDiagramBaseObject element);

        void OnDiagramChanged();
    }
}
