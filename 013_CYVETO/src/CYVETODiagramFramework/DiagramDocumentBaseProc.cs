/*
 * Binds a procedure diagram document to a procedure object and keeps the two in step. SetElements
 * attaches the procedure, matches each table shape to the procedure's joined table by alias, drops
 * unmatched shapes, gives each join line its target shape's join and listens for changes to the
 * custom columns. Adding or removing a table shape also adds or removes its table in the
 * procedure. UpdateColumnsToSelect rebuilds the output columns from the joined tables and custom
 * columns, and copies them into the procedure when its list is writable.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Serialization;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Dokument diagramu procedury: tvary tabulek patri k tabulkam procedury (ProcElement) a dokument
    /// drzi seznam vsech sloupcu vystupu (vybrane sloupce tabulek a vlastni sloupce).
    /// </summary>
    public class DiagramDocumentBaseProc : DiagramDocumentBase
    {
        /// <summary>
        /// Stays null until SetElements runs; the add, remove and update paths check for null and
        /// then skip the procedure work.
        /// </summary>
        private IDiagramProcObject procElement;
        /// <summary>
        /// Readonly and refilled in place, so anything bound to this collection keeps seeing the
        /// same instance.
        /// </summary>
        private readonly ObservableCollection<IDiagramDataProperty> columnsToSelect = new ObservableCollection<IDiagramDataProperty>();

        [XmlIgnore]
        [IgnorePropertyListBox]
        public IDiagramProcObject ProcElement
        {
            get { return procElement; }
        }

        /// <summary>
        /// Sloupce vystupu v poradi tabulek, za nimi vlastni sloupce.
        /// </summary>
        [XmlIgnore]
        [IgnorePropertyListBox]
        public ObservableCollection<IDiagramDataProperty> ColumnsToSelect
        {
            get { return columnsToSelect; }
        }

        /// <summary>
        /// Spoji dokument s procedurou: tvar tabulky dostane tabulku procedury se stejnym aliasem,
        /// tvary bez tabulky (a jejich cary) se zahodi.
        /// </summary>
        public void SetElements(IDiagramProcObject procObject)
        {
            // Unsubscribes from the previous procedure's custom columns first, so that collection
            // stops triggering updates here.
            if (procElement != null && procElement.CustomSelectColumns is INotifyCollectionChanged)
                ((INotifyCollectionChanged)procElement.CustomSelectColumns).CollectionChanged -= customSelectColumns_CollectionChanged;
            procElement = procObject;
            procElement.DesignParent = this;
            // ToList takes a snapshot because RemoveDiagramElement changes Shapes during the loop.
            foreach (BaseDataShapeTableJoin shape in Shapes.OfType<BaseDataShapeTableJoin>().ToList())
            {
                // The alias match ignores case, and the first match wins if aliases repeat.
                IDiagramJoinObject join = procObject.JoinedTables.FirstOrDefault(t => string.Equals(t.TableAlias, shape.JoinAlias, StringComparison.OrdinalIgnoreCase));
                // Goes through the override below, which also calls UpdateColumnsToSelect for each
                // dropped shape.
                if (join == null)
                    RemoveDiagramElement(shape);
                else
                {
                    if (ObjectFactory != null)
                        shape.ObjectFactory = ObjectFactory;
                    shape.SqlJoinProperty = join;
                }
            }
            // Runs after the shapes are matched so each line picks up its target's new join; a
            // missing or non-table target gives null, and the caption falls back to Name.
            foreach (DataLineJoin line in Lines.OfType<DataLineJoin>())
            {
                BaseDataShapeTableJoin target = FindShape(line.ToUID) as BaseDataShapeTableJoin;
                line.SqlJoinProperty = target == null ? null : target.SqlJoinProperty;
            }
            if (procElement.CustomSelectColumns is INotifyCollectionChanged)
                ((INotifyCollectionChanged)procElement.CustomSelectColumns).CollectionChanged += customSelectColumns_CollectionChanged;
            // Fills the columns for the new procedure even when no shape changed.
            UpdateColumnsToSelect();
        }

        /// <summary>
        /// Tvar tabulky prida svou tabulku i do procedury.
        /// </summary>
        public override void AddDiagramElement(BaseObject element)
        {
            BaseDataShapeTableJoin shape = element as BaseDataShapeTableJoin;
            // The Contains check keeps a re-added shape from adding its table twice.
            if (shape != null && shape.SqlJoinProperty != null && procElement != null && !procElement.JoinedTables.Contains(shape.SqlJoinProperty))
                procElement.JoinedTables.Add(shape.SqlJoinProperty);
            base.AddDiagramElement(element);
            // Only table shapes can change the output columns.
            if (shape != null)
                UpdateColumnsToSelect();
        }

        /// <summary>
        /// Odebrany tvar tabulky odebere svou tabulku i z procedury.
        /// </summary>
        public override void RemoveDiagramElement(BaseDataShape shape)
        {
            BaseDataShapeTableJoin tableShape = shape as BaseDataShapeTableJoin;
            if (tableShape != null && tableShape.SqlJoinProperty != null && procElement != null)
                procElement.JoinedTables.Remove(tableShape.SqlJoinProperty);
            base.RemoveDiagramElement(shape);
            if (procElement != null)
                UpdateColumnsToSelect();
        }

        private void customSelectColumns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateColumnsToSelect();
        }

        /// <summary>
        /// Prepocita sloupce vystupu (v dokumentu i v procedure); beze zmeny nic neoznamuje.
        /// </summary>
        public void UpdateColumnsToSelect()
        {
            if (procElement == null)
                return;
            // Example: tables A(a1, a2) and B(b1) with custom column c1 give a1, a2, b1, c1;
            // Distinct keeps the first occurrence of a repeated column.
            var columns = procElement.JoinedTables.SelectMany(t => t.ColumnsToSelect)
                .Concat(procElement.CustomSelectColumns.OfType<IDiagramDataProperty>()).Distinct().ToList();
            // Unchanged lists return early, so no Clear or Add raises change events.
            if (columns.SequenceEqual(columnsToSelect))
                return;
            columnsToSelect.Clear();
            foreach (var column in columns)
                columnsToSelect.Add(column);
            // The procedure's list is replaced only when it exists and is not read-only.
            if (procElement.ColumnsToSelect != null && !procElement.ColumnsToSelect.IsReadOnly)
            {
                procElement.ColumnsToSelect.Clear();
                foreach (var column in columns)
                    procElement.ColumnsToSelect.Add(column);
            }
        }
    }
}
