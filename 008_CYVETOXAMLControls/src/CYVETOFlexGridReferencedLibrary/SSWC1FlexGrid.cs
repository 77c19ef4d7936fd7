using C1.WPF.FlexGrid;

namespace CYVETOFlexGridReferencedLibrary
{
    /// <summary>
    /// Vlastni obalka C1FlexGrid, na kterou se odkazuji gridy AbsDataGridC1Base a SSWC1RWGrid.
    /// </summary>
    public class SSWC1FlexGrid : C1FlexGrid
    {
    }
}
