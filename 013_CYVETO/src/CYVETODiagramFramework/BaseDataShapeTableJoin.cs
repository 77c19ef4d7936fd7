/*
 * Ties a diagram shape to one joined table, an IDiagramJoinObject. Changes flow both ways: setting
 * SqlJoinProperty subscribes to the join's notifications and rebuilds the rows, while the row
 * check boxes edit the join's ColumnsToSelect and refresh the procedure document. createJoin
 * builds a new join, a shape and a connecting line through ObjectFactory, which must be set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Xml.Serialization;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.CYVETODiagramFramework.Primitives;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Tvar pripojene tabulky: hlavicka s nazvem a radky jejich sloupcu; zaskrtnuty sloupec jde do
    /// vystupu, z radku sloupce lze vytvorit vazbu na dalsi tabulku. V XML se tvar s tabulkou
    /// paruje pres alias tabulky (JoinAlias).
    /// </summary>
    public class BaseDataShapeTableJoin : BaseDataShape
    {
        private IDiagramJoinObject sqlJoinProperty;
        private ItemsControl columnsList;

        [XmlIgnore]
        [IgnorePropertyListBox]
        public DiagramObjectFactory ObjectFactory { get; set; }

        /// <summary>
        /// Alias pripojene tabulky, podle ktereho se tvar po nacteni z XML spoji s tabulkou procedury.
        /// </summary>
        [IgnorePropertyListBox]
        public string JoinAlias { get; set; }

        [XmlIgnore]
        [IgnorePropertyListBox]
        public IDiagramJoinObject SqlJoinProperty
        {
            get { return sqlJoinProperty; }
            set
            {
                // Assigning the same instance does nothing; the old join is unsubscribed so its
                // changes stop reaching this shape.
                if (sqlJoinProperty != value)
                {
                    if (sqlJoinProperty is INotifyPropertyChanged)
                        ((INotifyPropertyChanged)sqlJoinProperty).PropertyChanged -= sqlJoinProperty_PropertyChanged;
                    sqlJoinProperty = value;
                    if (sqlJoinProperty != null)
                    {
                        sqlJoinProperty.DesignParent = this;
                        // JoinAlias copies the alias because it, and not the join, is written to
                        // XML; setting null leaves the last alias in place.
                        JoinAlias = sqlJoinProperty.TableAlias;
                        if (sqlJoinProperty is INotifyPropertyChanged)
                            ((INotifyPropertyChanged)sqlJoinProperty).PropertyChanged += sqlJoinProperty_PropertyChanged;
                    }
                    // The rows and the header are refreshed for the new join.
                    invalidateContextMenuDataSource();
                    onPropertyChanged(TextContentPropertyName);
                }
            }
        }

        public override string DesignerCaption
        {
            // Without a join the shape falls back to its Name.
            get { return sqlJoinProperty == null ? Name : sqlJoinProperty.DesignerCaption; }
        }

        [XmlIgnore]
        [IgnorePropertyListBox]
        public override string TextContent
        {
            get
            {
                if (sqlJoinProperty == null)
                    return Name;
                // Example: caption Orders, table tOrder and alias o give "Orders (tOrder o)".
                return sqlJoinProperty.DesignerCaption + " (" + sqlJoinProperty.TableName + " " + sqlJoinProperty.TableAlias + ")";
            }
            set
            {
            }
        }

        protected override FrameworkElement createContent()
        {
            // The list is kept so invalidateContextMenuDataSource can replace its rows; before the
            // visual is built there is nothing to refresh.
            columnsList = new ItemsControl() { Margin = new Thickness(2) };
            Grid.SetIsSharedSizeScope(columnsList, true);
            columnsList.ItemTemplate = new DataTemplate() { VisualTree = AfterCreateContextMenuRow() };
            columnsList.ItemsSource = createRows();
            return columnsList;
        }

        /// <summary>
        /// Sablona radku sloupce: zaskrtavatko (sloupec ve vystupu) a polozka "vytvoř vazbu".
        /// </summary>
        protected virtual FrameworkElementFactory AfterCreateContextMenuRow()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            var checkBox = new FrameworkElementFactory(typeof(CheckBox));
            // Each row's DataContext is a ShapeColumnRow: the check box shows Caption, and because
            // IsChecked binds two-way by default, a click calls the Selected setter and so
            // SelectColumn.
            checkBox.SetBinding(CheckBox.ContentProperty, new Binding() { Path = new PropertyPath("Caption") });
            checkBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding() { Path = new PropertyPath("Selected") });
            panel.AppendChild(checkBox);
            var menu = new FrameworkElementFactory(typeof(Menu));
            var menuItem = new FrameworkElementFactory(typeof(MenuItem));
            menuItem.SetValue(MenuItem.HeaderProperty, "vytvoř vazbu");
            // The menu item inherits the row as its DataContext, which menuItemJoin_Click reads
            // from its sender.
            menuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(menuItemJoin_Click));
            menu.AppendChild(menuItem);
            panel.AppendChild(menu);
            return panel;
        }

        private List<ShapeColumnRow> createRows()
        {
            // No join gives an empty list; otherwise there is one new row per column in AllColumns
            // on every call.
            if (sqlJoinProperty == null)
                return new List<ShapeColumnRow>();
            return sqlJoinProperty.AllColumns.Select(column => new ShapeColumnRow(this, column)).ToList();
        }

        /// <summary>
        /// Znovu nacte radky sloupcu (napr. po zmene tabulky).
        /// </summary>
        protected void invalidateContextMenuDataSource()
        {
            if (columnsList != null)
                columnsList.ItemsSource = createRows();
        }

        protected virtual void sqlJoinProperty_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Keeps JoinAlias in step with alias edits and the document's output in step with the
            // selection; the header is refreshed for any change, since it shows the caption, table
            // and alias.
            if (e.PropertyName == "TableAlias")
                JoinAlias = sqlJoinProperty.TableAlias;
            if (e.PropertyName == "ColumnsToSelect" && DiagramDocumentProc != null)
                DiagramDocumentProc.UpdateColumnsToSelect();
            onPropertyChanged(TextContentPropertyName);
        }

        /// <summary>
        /// Zaradi sloupec do vystupu nebo ho z nej vyradi.
        /// </summary>
        internal void SelectColumn(IDiagramDataProperty column, bool selected)
        {
            // Requires a join. A newly selected column gets the highest Order in the document's
            // output plus one, or 1 when there is no document or the output is empty: orders 1, 2
            // and 5 give 6. Selecting a column already listed changes nothing but still updates
            // the document.
            if (selected && !sqlJoinProperty.ColumnsToSelect.Contains(column))
            {
                var document = DiagramDocumentProc;
                column.Order = (document == null || document.ColumnsToSelect.Count == 0 ? 0 : document.ColumnsToSelect.Max(c => c.Order)) + 1;
                sqlJoinProperty.ColumnsToSelect.Add(column);
            }
            else if (!selected)
                sqlJoinProperty.ColumnsToSelect.Remove(column);
            if (DiagramDocumentProc != null)
                DiagramDocumentProc.UpdateColumnsToSelect();
        }

        /// <summary>
        /// "vytvoř vazbu" na radku sloupce: pripoji tabulku, na kterou sloupec odkazuje podle nazvu
        /// (cFirma_id a cFirma_id_dodavatel odkazuji na cFirma).
        /// </summary>
        protected void menuItemJoin_Click(object sender, RoutedEventArgs e)
        {
            // The sender is the menu item, whose DataContext is the row.
            ShapeColumnRow row = (sender as FrameworkElement).DataContext as ShapeColumnRow;
            string columnName = row.ColNameElement.Name;
            string tableName = null;
            int idx;
            // The _id suffix is tested first: tOrder_id gives tOrder, and a_id_b_id gives a_id_b.
            // A name that is just _id leaves an empty table name and ends with the message.
            if (columnName.EndsWith("_id"))
                tableName = columnName.Remove(columnName.Length - 3);
            else if ((idx = columnName.IndexOf("_id_")) > -1)
                tableName = columnName.Remove(idx);
            if (string.IsNullOrEmpty(tableName))
            {
                MessageBox.Show("Sloupec " + columnName + " neodkazuje na jinou tabulku.", "Vazba", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            createJoin(this, columnName, tableName);
        }

        /// <summary>
        /// Pripoji tabulku tableName k tabulce tvaru source pres jeji sloupec joinPropertyName
        /// (podminka alias.id = aliasZdroje.sloupec, zobrazovaci vazba) a prida ji do diagramu vpravo
        /// od zdrojoveho tvaru, spolu s carou vazby.
        /// </summary>
        protected BaseDataShapeTableJoin createJoin(BaseDataShapeTableJoin source, string joinPropertyName, string tableName)
        {
            // Requires ObjectFactory and a source shape placed in a DiagramDocumentBaseProc.
            DiagramDocumentBaseProc document = source.DiagramDocumentProc;
            IDiagramJoinObject join = ObjectFactory.CreateJoinTable();
            join.TableName = tableName;
            string alias = join.UhodniAlias(tableName);
            string uniqueAlias = alias;
            int i = 1;
            // An alias that matches, ignoring case, one already in the procedure gets 1, 2 and so
            // on appended: with o and o1 taken, the alias becomes o2.
            while (document.ProcElement.JoinedTables.Any(t => string.Equals(t.TableAlias, uniqueAlias, StringComparison.OrdinalIgnoreCase)))
                uniqueAlias = alias + (i++);
            join.TableAlias = uniqueAlias;
            join.JoinProperty = joinPropertyName;
            // For alias o2, source alias s and column tOrder_id, the condition reads o2.id =
            // s.tOrder_id.
            join.JoinCondition = uniqueAlias + ".id = " + source.SqlJoinProperty.TableAlias + "." + joinPropertyName;
            join.JoinType = DiagramJoinTypeEnum.LeftJoin;

            BaseDataShapeTableJoin shape = ObjectFactory.CreateDataShapeTableJoint();
            // Placed 60 beyond the source's measured width, or beyond 150 when the source has not
            // been laid out yet, at the same height.
            shape.X = source.X + (source.Visual.ActualWidth > 0 ? source.Visual.ActualWidth : 150) + 60;
            shape.Y = source.Y;
            // Assigning the join before adding the shape sets its DesignParent, JoinAlias and
            // header text.
            shape.SqlJoinProperty = join;
            document.AddDiagramElement(shape);
            // The connecting line gets a fresh UID, runs from the source's UID to the new shape's
            // UID and shares the same join object.
            document.AddDiagramElement(new DataLineJoin() { UID = Guid.NewGuid(), FromUID = source.UID, ToUID = shape.UID, SqlJoinProperty = join });
            return shape;
        }

        /// <summary>
        /// Radek sloupce v tvaru tabulky.
        /// </summary>
        public class ShapeColumnRow
        {
            private readonly BaseDataShapeTableJoin shape;

            public ShapeColumnRow(BaseDataShapeTableJoin shape, IDiagramDataProperty column)
            {
                this.shape = shape;
                ColNameElement = column;
            }

            public IDiagramDataProperty ColNameElement { get; private set; }

            public string Caption
            {
                get { return ColNameElement.DesignerCaption; }
            }

            public bool Selected
            {
                // Computed from the join's ColumnsToSelect on every read rather than stored.
                get { return shape.SqlJoinProperty.ColumnsToSelect.Contains(ColNameElement); }
                set { shape.SelectColumn(ColNameElement, value); }
            }
        }
    }
}
