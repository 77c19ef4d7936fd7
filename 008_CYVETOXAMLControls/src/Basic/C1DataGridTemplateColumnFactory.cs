using System.Data;
using C1.WPF.FlexGrid;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Vybere tvurce sablonoveho sloupce C1 gridu podle typu editacni kontrolky v definici (i potomku).
    /// </summary>
    internal static class C1DataGridTemplateColumnFactory
    {
        /// <summary>
        /// Vraci null, kdyz ColumnTypeForCell neni nastaven nebo pro nej sablona neni; pak si sloupec vytvori volajici.
        /// </summary>
        internal static Column CreateColumn(SSWC1RWGrid.SSWC1RWGridColumnDefinition columnDefinition, DataTable sourceTable)
        {
            Column column = null;

            if (columnDefinition.ColumnTypeForCell != null)
            {
                if (columnDefinition.ColumnTypeForCell == typeof(DDItemsComboBox) ||
                    columnDefinition.ColumnTypeForCell.IsSubclassOf(typeof(DDItemsComboBox)))
                {
                    column = new C1DDDItemsComboBoxDataGridTemplateColumnDefinition().CreateColumn(columnDefinition, sourceTable);
                }
            }
            return column;
        }
    }
}
