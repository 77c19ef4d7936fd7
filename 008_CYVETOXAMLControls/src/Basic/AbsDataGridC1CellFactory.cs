using System;
using System.Windows;
using System.Windows.Controls;
using C1.WPF;
using C1.WPF.FlexGrid;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Utils;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Data;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Třída fabriky pro elementy DataGridu C1.
    /// </summary>
    public class AbsDataGridC1CellFactory : CellFactory
    {
        private AbsDataGridC1Base absDataGrid;

        private C1FlexGrid c1Grid { get { return this.absDataGrid.inGrid; } }

        /// <summary>
        /// Inicializační konstruktor
        /// </summary>
        /// <param name="grid">Grid, pro který fabrika vytváří obsah buněk</param>
        public AbsDataGridC1CellFactory(AbsDataGridC1Base grid)
        {
            this.absDataGrid = grid;
        }

        /// <summary>
        /// Metoda overriduje standardní implicitní metodu která řídí vykreslení jednotlivých buněk v C1DataGridu
        /// </summary>
        /// <param name="grid">Datagrid pro který se metoda zavolala</param>
        /// <param name="bdr">border pro který se provádí změna</param>
        /// <param name="rng">Rozsah</param>
        public override void CreateCellContent(C1FlexGrid grid, Border bdr, CellRange rng)
        {
            bool pouzitDefConverter = true;

            // Rows and columns are read from the wrapped inner grid, not from the grid parameter.
            // Both must share the same indexing.
            Row r = this.c1Grid.Rows[rng.Row];
            Column c = this.c1Grid.Columns[rng.Column];

            GroupRow groupRow = r as GroupRow;
            if (groupRow != null)
            {
                // tady je hack - přes vyplnění zajistím, aby se zděděný groupRow měl na co většat, konkrétně se hledá dataItem na globálním gridu na kterém není nastaven jako item source ItemSource objekt, ale CollectionViewSource
                DataTable dt = absDataGrid.GetDataTable().Clone();
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
                BindingListCollectionView blcv = (BindingListCollectionView)CollectionViewSource.GetDefaultView(dt);
                blcv.MoveCurrentToFirst();
                groupRow.DataItem = blcv;

                // Column 0 is skipped and keeps the default group header content.
                if (rng.Column > 0)
                {
                    string columnName = c.ColumnName;
                    if (absDataGrid.Sloupec_AgregacniFunkce.ContainsKey(columnName))
                    {
                        // Aggregates only the rows in this group, so each group shows its own
                        // subtotal.
                        List<DataRowView> slct = groupRow.GetDataItems().Cast<DataRowView>().ToList();
                        object aggregace = AbsDataGridC1Aggregations.VypoctiAgregacniFunkci(slct, columnName, absDataGrid.Sloupec_AgregacniFunkce[columnName]);
                        bdr.Child = new AbsDataGridC1GroupCell(aggregace, absDataGrid.Sloupec_AgregacniFunkce[columnName], absDataGrid, columnName);
                        pouzitDefConverter = false;
                    }
                }
            }

            // Cells with no configured aggregation, and all ordinary rows, use the base rendering.
            if (pouzitDefConverter) base.CreateCellContent(grid, bdr, rng);
        }

        /// <summary>
        /// Metoda spočítá hodnotu agregační funkce nad libovodným sloupcem daného datagridu, a zkonvertuje jí do textové podby, která bude vložena do záhlaví sloupce.
        /// </summary>
        /// <param name="grid">Grid pod kterým se bude provádět agregační funkce</param>
        /// <param name="columnName">Jméno sloupce datagridu pod kterým se bude provádět agregační funkce</param>
        /// <param name="aggregation">Identifikátor agregační funkce</param>
        /// <returns>String který bude vsunut do záhlaví sloupce</returns>
        public static string AgregaceProColumnFooter(AbsDataGridC1Base grid, string columnName, SummaryType aggregation)
        {
            List<DataRowView> slct = new List<DataRowView>();
            // Takes the rows of dataView as it enumerates them, so a filter applied there also
            // changes the footer.
            foreach (DataRowView drv in grid.dataView) slct.Add(drv);
            object aggregace = AbsDataGridC1Aggregations.VypoctiAgregacniFunkci(slct, columnName, aggregation);
            return AbsDataGridC1GroupCell.GetAggregationToken(aggregation) + AbsDataGridC1GroupCell.GetConvertedValue(aggregace, grid, columnName);
        }
    }
}
