namespace CYVETO.CYVETODiagramFramework.Interfaces
{
	/// <summary>
	/// Sloupec tabulky diagramu (spojeni), ktery lze vybrat do vystupu procedury.
	/// </summary>
	public interface IDiagramDataProperty : IDiagramBaseDataProperty
	{
	}
}
