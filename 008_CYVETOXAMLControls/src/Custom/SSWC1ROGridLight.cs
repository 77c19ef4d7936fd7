using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;
using CYVETO.Sys.XamlPrizpusobeni;
using C1.WPF.FlexGrid;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Read only grid for production.
    /// </summary>
    [MDAName("CYVETOCustom:SSWC1ROGridLight")]
    public class SSWC1ROGridLight : AbsDataGridC1Base
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SSWC1ROGridLight() : base()
        {
            typGridu = AbsDataGridC1Enum.SSWC1ROGridLight;
        }
        /// <summary>
        /// Clear seletion in grid.
        /// </summary>
        public void ClearSelection()
        {
            inGrid.SelectedIndex = -1;
            inGrid.Select(-1, -1);
            inGrid.SelectedItem = null;
        }

        /// <summary>
        /// This method selects all the rows in the grid in which the same column contains same values.
        /// </summary>
        /// <param name="_column">Sent is colum name in which values are to be checked</param>
        public void SelectRowsWidthSameColumn(string _column){            
            // Collects the distinct values of the column across the selected rows; an empty
            // selection selects nothing more.
            var values = (GetSelectedRows().AsEnumerable().Select(o => o[_column].ToString())).Distinct();
           foreach(string value in values)
           {
                // Rows already selected stay selected; matching rows are only added.
                foreach (C1.WPF.FlexGrid.Row row in inGrid.Rows)
                {
                    // Compares by ToString, so a database null matches other null cells, and every
                    // row must be bound to a DataRowView.
                    if (((DataRowView)row.DataItem).Row[_column].ToString() == value)
                    {
                        row.Selected = true;
                    }
                }
           }
        }
    }
}
