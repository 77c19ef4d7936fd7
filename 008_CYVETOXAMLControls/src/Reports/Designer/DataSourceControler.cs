/*
 * Keeps a report design in step with its chosen data source. When a source is selected, its column
 * structure is loaded by ID into the columns list. The report's columns are then replaced with a
 * default set, and the remaining columns are shown as unused in the data source visual. Later
 * changes to the used columns rebuild that unused list by matching SQL names, ignoring case,
 * against the loaded columns. DataSourceVisual and PropertyEditorFocusControler must be set before
 * a source is selected, because the load writes to the visual and passes the focus controller to
 * each new column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.CYVETOFramework;
using System.Collections.ObjectModel;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.CYVETOFramework.RD;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using System.ComponentModel;


namespace CYVETO.XAMLControls.Reports.Designer
{
    public class DataSourceControler : IDataSourceControler, IDataSourceController
    {
        private IReportDesignControler reportDesign;
        private IPropertyEditorFocusControler propertyEditorFocusControler;
        private IDataSourceVisual dataSourceVisual;
        private IDataSourceSelector dataSourceSelector;

        /// <summary>
        /// All columns of the currently loaded data source, in structure order. Unused-column lists
        /// and caption repairs are computed from this set, and each load replaces it with a new
        /// collection.
        /// </summary>
        private ObservableCollection<IColumnBase> columns = new ObservableCollection<IColumnBase>();

        public DataSourceControler(IReportDesignControler reportDesign)
        {
            this.reportDesign = reportDesign;
        }

        public IPropertyEditorFocusControler PropertyEditorFocusControler
        {
            get { return propertyEditorFocusControler; }
            set { propertyEditorFocusControler = value; }
        }

        public void OnSelectDataSource(IRDDatovyZdroj RDDatovyZdroj)
        {
            // A fresh instance tied to the current session is used only to call ClientLoad with
            // the selected source's ID. The result is cast with as, so it is null if ClientLoad
            // returns another type.
            cRDDatovyZdroj newDataSource = new cRDDatovyZdroj(CYVETOFramework.Session.Current.ID);
            newDataSource = newDataSource.ClientLoad(RDDatovyZdroj.ID) as cRDDatovyZdroj;
            loadToList(newDataSource);
        }

        private void loadToList(cRDDatovyZdroj datovyZdroj)
        {
            columns = new ObservableCollection<IColumnBase>();
            // SortedList is keyed by int, so Values come out in ascending key order.
            SortedList<int, cRDDatovyZdroj.cRDDatovyZdrojSloupec> columnList = datovyZdroj.VratStrukturuSloupcu();
            // The caption falls back to the SQL name when the source column has a blank heading,
            // e.g. a blank heading and NazevSQL 'Cena' give Caption 'Cena'.
            foreach (cRDDatovyZdroj.cRDDatovyZdrojSloupec column in columnList.Values)
                columns.Add(new ColumnBase(PropertyEditorFocusControler)
                {
                    Caption = String.IsNullOrWhiteSpace(column.Nadpis) ? column.NazevSQL : column.Nadpis,
                    SqlName = column.NazevSQL
                });

            // This is a copy, so presetReportByDataSource can remove the defaulted columns from it
            // while columns stays complete for later comparisons.
            ObservableCollection<IColumnBase> datasourceColumns = new ObservableCollection<IColumnBase>(columns);
            DataSourceVisual.ItemsSource = null;

            // Begin and End detach and then reattach the report's column resizer around the
            // clear-and-refill in presetReportByDataSource.
            reportDesign.BeginColumnsUpdate();
            presetReportByDataSource(datasourceColumns);
            reportDesign.EndColumnsUpdate();

            // The columns presetReportByDataSource left in the copy are exactly those not placed
            // on the report.
            zobrazNepouzite(datasourceColumns);
        }

        public void UpdateUnusedColumnsList(IEnumerable<IColumnBase> usedColumns)
        {
            // A loaded column counts as used if any used column has the same SqlName after
            // ToLower, e.g. a used 'CENA' hides a loaded 'Cena'. The query is lazy and runs when
            // zobrazNepouzite enumerates it.
            var unusedColumns = columns.Where(column => !usedColumns.Where(usedColumn => usedColumn.SqlName.ToLower() == column.SqlName.ToLower()).Any());
            zobrazNepouzite(unusedColumns);
        }

        private void presetReportByDataSource(IList<IColumnBase> dataSourceColumns)
        {
            // Names the report after reportDesign.RDDatovyZdroj rather than the freshly loaded
            // source, e.g. a source named 'Faktury' gives 'Sestava Faktury'.
            reportDesign.Jmeno = "Sestava " + reportDesign.RDDatovyZdroj.GetNazev();
            reportDesign.Columns.Clear();

            List<IColumnBase> defaultColumns = new List<IColumnBase>();
            foreach(IColumnBase defaultColumn in dataSourceColumns)
            {
                ColumnBase column = (ColumnBase)defaultColumn;

                string sqlName = column.SqlName.ToLower();
                // Key columns are not defaulted: 'id', 'lastversion', 'cuzel_id_zadani' and any
                // name ending in '_id' in any case, e.g. 'Zakaznik_ID' is skipped and 'Nazev' is
                // added. The literals are lowercased to compare with the lowercased name.
                if (sqlName != "id" && sqlName != "lastVersion".ToLower() && sqlName != "cUzel_id_Zadani".ToLower() &&
                    !sqlName.EndsWith("_id", StringComparison.OrdinalIgnoreCase))
                {
                    // A new Column is created instead of reusing the source column, and only
                    // caption and SQL name are copied.
                    reportDesign.Columns.Add(new Column(PropertyEditorFocusControler) { Caption = column.Caption, SqlName = column.SqlName });
                    defaultColumns.Add(column);
                }
            }// end for
            // Removal happens after the first loop because removing from dataSourceColumns while
            // enumerating it would break that enumeration. It removes the same instances collected
            // above.
            foreach (IColumnBase defaultColumn in defaultColumns)//removedn duplicities
            {
                ColumnBase column = (ColumnBase)defaultColumn;
                dataSourceColumns.Remove(column);
            }
        }

        public IDataSourceVisual DataSourceVisual
        {
            get { return dataSourceVisual; }
            set { dataSourceVisual = value; }
        }

        public IDataSourceSelector DataSourceSelector
        {
            get { return dataSourceSelector; }
            set { dataSourceSelector = value; }
        }

        #region IDataSourceController

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Bound view of the unused columns. The setter raises PropertyChanged so bindings pick up
        /// each rebuilt collection.
        /// </summary>
        private NotifiableCollection<IFilterColumn> itemsSource = new NotifiableCollection<IFilterColumn>();

        public NotifiableCollection<IFilterColumn> ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ItemsSource"));
            }
        }

        /// <summary>
        /// Nepouzite sloupce datoveho zdroje: nova kolekce v ItemsSource i v seznamu (DataSourceVisual).
        /// </summary>
        private void zobrazNepouzite(IEnumerable<IColumnBase> nepouzite)
        {
            NotifiableCollection<IFilterColumn> kolekce = new NotifiableCollection<IFilterColumn>();
            // Only items that also implement IFilterColumn are kept; the others are dropped
            // without notice.
            foreach (IFilterColumn sloupec in nepouzite.OfType<IFilterColumn>())
                kolekce.Add(sloupec);
            ItemsSource = kolekce;
            // The same new collection goes to ItemsSource and to the visual, so DataSourceVisual
            // must be non-null here.
            DataSourceVisual.ItemsSource = kolekce;
        }

        public void UpdateUnusedColumnsList(IEnumerable<IFilterColumn> usedColumns)
        {
            // Hands off to the IColumnBase overload. Items that don't implement IColumnBase are
            // left out, so the columns they stand for show as unused.
            UpdateUnusedColumnsList(usedColumns.OfType<IColumnBase>());
        }

        /// <summary>
        /// Sloupcum navrhu bez popisku doplni popisek sloupce datoveho zdroje se stejnou datovou polozkou.
        /// </summary>
        public void RepairCollumnsWithDataSource(IEnumerable<IColumnBase> columns)
        {
            foreach (IColumnBase column in columns.Where(c => String.IsNullOrWhiteSpace(c.Caption)))
            {
                // Matches by SqlName against the loaded columns, ignoring case, and the first
                // match wins. A column with no match keeps its blank caption.
                IColumnBase zdroj = this.columns.FirstOrDefault(c => String.Equals(c.SqlName, column.SqlName, StringComparison.OrdinalIgnoreCase));
                if (zdroj != null)
                    column.Caption = zdroj.Caption;
            }
        }

        /// <summary>
        /// Prida sloupec datoveho zdroje na konec sloupcu sestavy a obnovi seznam nepouzitych sloupcu.
        /// </summary>
        public void InsertToColumns(IFilterColumn columnBase)
        {
            // Unlike presetReportByDataSource, this also copies DataType.
            reportDesign.Columns.Add(new Column(PropertyEditorFocusControler) { Caption = columnBase.Caption, SqlName = columnBase.SqlName, DataType = columnBase.DataType });
            // Report columns and groups both count as used, so a column placed in a group also
            // leaves the unused list.
            UpdateUnusedColumnsList(reportDesign.Columns.Concat<IColumnBase>(reportDesign.Groups));
        }

        #endregion
    }// end of class DataSourceControler
}
