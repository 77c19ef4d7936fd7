/*
 * Gives diagram elements a settable integer Order, shared by data properties and joined tables.
 */
namespace CYVETO.CYVETODiagramFramework.Interfaces
{
		public interface IDiagramOrder
	{
		int Order { get; set; }
	}
}
