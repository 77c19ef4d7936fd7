/*
 * Implements a diagram join shape whose context menu row shows one check box per column, plus a
 * menu item that creates a join. Building the row loads the data sources derived from the current
 * procedure's data source. Each check box is then enabled through a converter that asks the data
 * store whether user columns of those derived sources reference that column. TextContent shows the
 * join property's designer caption to BASIC-level users and the base text otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Xml.Serialization;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RD;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.CYVETODiagramFramework.Interfaces;
using System.ComponentModel;

namespace CYVETO.CYVETOFramework.RD.Data
{
    public class DataShapeTableJoin : CYVETO.CYVETODiagramFramework.BaseDataShapeTableJoin
    {
        private List<cRDDatovyZdrojSloupecUzivatel> cRDDatovyZdrojSloupecUzivatelList;
        /// <summary>
        /// IDs of data sources whose source is the current one. They are reloaded each time the
        /// menu row is built and read later by the IsEnabled converter.
        /// </summary>
        private Guid[] childDZs;

        [XmlIgnore]
        [IgnorePropertyListBoxAttribute]
        public override string TextContent
        {
            get
            {
                // Only the BASIC experience level gets the short designer caption; every other
                // level falls through to the base text.
                return ObjectFactory.UserExperienceLevel == AccessLevelPropertyListBoxAttribute.LevelEnum.BASIC ?
                    SqlJoinProperty.DesignerCaption : base.TextContent;
            }
            // Assignments are discarded, because the getter always computes the text.
            set
            {
            }
        }

        protected override FrameworkElementFactory AfterCreateContextMenuRow()
        {
            var menu = new FrameworkElementFactory(typeof(Menu));
            var grid = new FrameworkElementFactory(typeof(Grid));
            var colDef = new FrameworkElementFactory(typeof(ColumnDefinition));
            // Grids that use this SharedSizeGroup name inside a shared-size scope get equal column
            // widths, which keeps the rows aligned.
            colDef.SetValue(DefinitionBase.SharedSizeGroupProperty, "E66F270F6C384F0D8903235EA857A291");
            grid.AppendChild(colDef);
            menu.AppendChild(grid);

            FrameworkElementFactory elementFactoryToggleButton = new FrameworkElementFactory(typeof(CheckBox));
            elementFactoryToggleButton.SetBinding(CheckBox.ContentProperty, new Binding() { Path = new PropertyPath("Caption") });
            elementFactoryToggleButton.SetBinding(ToggleButton.IsCheckedProperty, new Binding() { Path = new PropertyPath("Selected") });
            elementFactoryToggleButton.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            // The diagram's procedure element must be a ProcObject with a data source, or this
            // line throws.
            var idSource = (DiagramDocumentProc.ProcElement as ProcObject).RDDatovyZdroj.ID;
            cRDDatovyZdrojSloupecUzivatelList = cRDDatovyZdrojSloupecUzivatel.LoadToList(Session.Current.ID);
            var childsZd = cRDDatovyZdrojPuvod.LoadToList(Session.Current.ID, $"cRDDatovyZdroj_id_zdrojovy = '{escapeSqlLiteral(idSource)}'");
            childDZs = childsZd.Select(dz => dz.CRDDatovyZdroj_id_vysledny.ToGuid()).ToArray();
            elementFactoryToggleButton.SetBinding(UIElement.IsEnabledProperty, new Binding() { Path = new PropertyPath("ColNameElement"), Converter = new LambdaValueConverter((colNameElement) =>
            {
                System.Diagnostics.Stopwatch s = System.Diagnostics.Stopwatch.StartNew();
                // A column with a visibility module ID is always disabled, and no data store query
                // is made for it.
                bool enabled = (colNameElement as DataProperty).CModulIdViditelnost == null; 
                // With no derived data sources the query is skipped and the column stays enabled.
                if (enabled && childDZs.Length > 0)
                {
                    // Counts user columns that reference this column in any derived data source.
                    // For example, with children A and B the filter ends in cRDDatovyZdroj_id in
                    // ('A','B'), and one matching row disables the check box.
                    int row = CYVETODataCommunication.GetResultRowCountFromDataStore("cRDDatovyZdrojSloupecUzivatel", Session.Current.ID, $"cRDDatovyZdrojSloupec_id='{escapeSqlLiteral((colNameElement as DataProperty).RDDataSourceColumn.ID)}' and cRDDatovyZdroj_id in ({string.Join(",", childDZs.Select(id => $"'{id}'"))})");
                    if (row > 0)
                        enabled = false;
                }
                s.Stop();
                return enabled;
            })});
            grid.AppendChild(elementFactoryToggleButton);
            var menuItem = new FrameworkElementFactory(typeof(MenuItem));
            menuItem.SetValue(MenuItem.HeaderProperty, "vytvoř vazbu");
            menuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(menuItemJoin_Click));
            menu.AppendChild(menuItem);
            return menu;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string escapeSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Derives a data source name prefix from a foreign-key column name: Customer_id gives
        /// Customer, Customer_id_main gives Customer, and a name with neither pattern passes null.
        /// The suffix check runs first, so a_id_b_id yields a_id_b. ObjectFactory must be a
        /// DZDiagramObjectFactory.
        /// </summary>
        private IEnumerable<IRDDatovyZdroj> getZdrojByColumnName(string rdDatovyZdrojId, string columnName)
        {
            int idx;
            String foreignZDId = null;
            if (columnName.EndsWith("_id"))
                foreignZDId = columnName.Remove(columnName.Length - 3);
            else if ((idx = columnName.IndexOf("_id_")) > -1)
                foreignZDId = columnName.Remove(idx);
            return (ObjectFactory as DZDiagramObjectFactory).GetAvailableRDDatovyZdrojs(Session.Current.ID, foreignZDId, rdDatovyZdrojId);
        }

        private struct DataSourceAndJoinProperty
        {
            public IRDDatovyZdroj DatovyZdroj;
            public string JoinPropertyName;
            public string Caption
            {
                get
                {
                    return DatovyZdroj.Caption;
                }
            }
        }

        /// <summary>
        /// The clicked element's DataContext must be a DataSourceAndJoinProperty; its join property
        /// and data source name are passed to createJoin for this shape.
        /// </summary>
        private void joinOnDataSourceWithMetadata_Click(object sender, RoutedEventArgs e)
        {
            DataSourceAndJoinProperty dataSourceAndPropertyToJoin = (DataSourceAndJoinProperty)(sender as FrameworkElement).DataContext;
            createJoin(this, dataSourceAndPropertyToJoin.JoinPropertyName, dataSourceAndPropertyToJoin.DatovyZdroj.Name);
        }

        protected override void sqlJoinProperty_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A changed table name makes the menu's data source stale, so it is invalidated before
            // the base handling runs.
            if (e.PropertyName == "TableName")
                invalidateContextMenuDataSource();
            base.sqlJoinProperty_PropertyChanged(sender, e);
        }
    }
}
