/*
 * Holds the diagram-side state of a procedure over one data source: custom expression columns,
 * joined tables, selected columns, table name and alias. Custom columns stay subscribed to
 * PropertyChanged, so each Expression change is checked by ProcObjectBusiness. Each custom column
 * is stamped with the data source's ID and SQL name. FillBy builds the state from a business
 * object, and the explicit IProcObjectBusiness members convert columns and joins through
 * PropertiesCopier. RDDatovyZdroj must be set before custom columns are assigned or added, and the
 * interface setters need the factory stored by FillBy.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using CYVETO.CYVETOFramework.RD.Data;
using CYVETO.CYVETODiagramFramework;
using System.Linq;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETODiagramFramework.Interfaces;
using System.ComponentModel;
using CYVETO.CYVETOFramework;
namespace CYVETO.CYVETOFramework.RD.Data
{
    public class ProcObject : BaseObject, IDiagramProcObject, IProcObjectBusiness
    {
        public const string CustomSelectColumnsPropertyName = "CustomSelectColumns";
        public const string JoinedTablesPropertyName = "JoinedTables";
        public const string ColumnsToSelectPropertyName = "ColumnsToSelect";
        public const string TableAliasPropertyName = "TableAlias";
        public const string TableNamePropertyName = "TableName";
        private IList<IDiagramCustomDataProperty> customSelectColumns = new System.Collections.ObjectModel.ObservableCollection<IDiagramCustomDataProperty>();
        private IList<IDiagramJoinObject> joinedTables = new ObservableCollection<IDiagramJoinObject>();
        /// <summary>
        /// ColumnsToSelect returns this collection and its setter ignores assignments, so the
        /// collection only changes in place.
        /// </summary>
        private ObservableCollection<IDiagramDataProperty> columnsToSelect = new ObservableCollection<IDiagramDataProperty>();
        /// <summary>
        /// Set only by FillBy; the IProcObjectBusiness setters use it to create new columns and
        /// joins.
        /// </summary>
        private DiagramObjectFactory objectFactory;
        
        #region CustomSelectColumns

        /// <summary>
        /// The assigned collection must be an ObservableCollection whose items are all
        /// ExpressionProperty, as the casts and the foreach below require. Assigning the same
        /// instance does nothing.
        /// </summary>
        [XmlIgnore]
        public IList<IDiagramCustomDataProperty> CustomSelectColumns
        {
            get
            {
                return customSelectColumns;
            }
            set
            {
                if (customSelectColumns != value)
                {
                    // Detaches from the old collection so its later changes no longer reach this
                    // object.
                    if (CustomSelectColumns != null)((System.Collections.ObjectModel.ObservableCollection<IDiagramCustomDataProperty>)CustomSelectColumns).CollectionChanged -= customColumns_CollectionChanged;
                    customSelectColumns = value;
                    // Items already in the new collection are initialized here, since
                    // CollectionChanged only reports later additions.
                    foreach (ExpressionProperty column in customSelectColumns)
                        initializeCustomColumn(column);
                    assignPropertyChanged(CustomSelectColumns);
                    ((System.Collections.ObjectModel.ObservableCollection<IDiagramCustomDataProperty>)CustomSelectColumns).CollectionChanged += customColumns_CollectionChanged;
                    onPropertyChanged(CustomSelectColumnsPropertyName);
                }
            }
        }

        private void assignPropertyChanged(IEnumerable<INotifyPropertyChanged> objects)
        {
            foreach (var obj in objects)
                obj.PropertyChanged += column_PropertyChanged;
        }

        private void unassignPropertyChanged(IEnumerable<INotifyPropertyChanged> objects)
        {
            foreach (var obj in objects)
                obj.PropertyChanged -= column_PropertyChanged;
        }

        /// <summary>
        /// Only Expression changes are checked; other property names are ignored.
        /// </summary>
        private void column_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Expression")
                CYVETO.CYVETOFramework.RD.ProcObjectBusiness.CheckPropertyExpression(this, sender as IRDDataSourceColumn);
        }

        private void customColumns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null) unassignPropertyChanged(e.OldItems.Cast<INotifyPropertyChanged>());
            if (e.NewItems != null)
            {
                assignPropertyChanged(e.NewItems.Cast<INotifyPropertyChanged>());
                foreach (ExpressionProperty item in e.NewItems)
                {
                    // Added items also get cRDDatovyZdrojId, while items that arrive through the
                    // CustomSelectColumns setter only get the fields set by
                    // initializeCustomColumn. Guid.Parse throws if the data source ID is not a
                    // GUID.
                    item.cRDDatovyZdrojId = Guid.Parse(RDDatovyZdroj.ID);
                    initializeCustomColumn(item);
                }
            }
        }

        /// <summary>
        /// Copies the current data source's ID and SQL name into the column, so RDDatovyZdroj must
        /// not be null.
        /// </summary>
        private void initializeCustomColumn(ExpressionProperty nonInitilizedCustomColumn)
        {
            nonInitilizedCustomColumn.CRDDatovyZdrojIdCurrent = Guid.Parse(RDDatovyZdroj.ID);
            nonInitilizedCustomColumn.CRDDatovyZdrojInterniNazev = RDDatovyZdroj.SqlName;
        }
        #endregion

        #region FromTableColumnsIds
        /// <summary>
        /// Each read returns a new empty list, and assignments are discarded.
        /// </summary>
        [XmlIgnore]
        public IList<Guid> FromTableColumnsIds
        {
            get
            {
                return new List<Guid>();
            }
            set
            {
            }
        }
        #endregion

        #region CheckColumnAliases
        /// <summary>
        /// Returns null when every alias across selected and custom columns is unique. Otherwise
        /// returns the duplicated aliases, each once, joined by commas; e.g. aliases A, B, A, C, B
        /// give "A, B".
        /// </summary>
        public string HasUniqueAliases()
        {
            var notUnique = ColumnsToSelect.Select(c => c.ColumnAlias)
                                             .Concat(CustomSelectColumns.Select(c => c.ColumnAlias))
                                             .GroupBy(alias => alias)
                                             .Where(grupa => grupa.Count() > 1);
            string result = null;
            if (notUnique.Any())
                result = String.Join(", ", notUnique.Select(grupa => grupa.First()));
            return result;
        }

        #endregion

        #region JoinedTables
        /// <summary>
        /// Unlike CustomSelectColumns, this setter attaches no collection handlers and only raises
        /// the change notification.
        /// </summary>
        [XmlIgnore]
        [PropertiesCopierItems(typeof(ObservableCollection<IDiagramJoinObject>), typeof(IDiagramJoinObject), typeof(JoinObject))]
        public IList<IDiagramJoinObject> JoinedTables
        {
            get
            {
                return joinedTables;
            }
            set
            {
                if (joinedTables != value)
                {
                    joinedTables = value;
                    onPropertyChanged(JoinedTablesPropertyName);
                }
            }
        }

		#endregion
		

		#region ColumnsToSelect

        [XmlIgnore]
        public IList<IDiagramDataProperty> ColumnsToSelect
        {
            get
            {
                return columnsToSelect;
            }
            set
            {
            }
        }

		/// <summary>
		/// Every data source column with a non-blank Expression becomes a factory-made
		/// ExpressionProperty, and each join of proObject becomes a JoinObject filled from it.
		/// RDDatovyZdroj is not set here, so it must already be set for the custom columns to
		/// initialize.
		/// </summary>
		public void FillBy(IProcObjectBusiness proObject, DiagramObjectFactory objectFactory, IRDDatovyZdroj datovyZdroj)
        {
            this.objectFactory = objectFactory;
            JoinedTables = new ObservableCollection<IDiagramJoinObject>();
            CustomSelectColumns = new ObservableCollection<IDiagramCustomDataProperty>(datovyZdroj.Columns.Where(col => !string.IsNullOrWhiteSpace(col.Expression)).Select(col =>
            {
                var column = objectFactory.CreateCustomCollumn() as ExpressionProperty;
                column.RDDataSourceColumn = col;
                return column;
            }).Cast<IDiagramCustomDataProperty>());

            foreach (var joinedTable in proObject.JoinedTables)
            {
                var joinObject = objectFactory.CreateJoinTable() as JoinObject;
                joinObject.FillBy(joinedTable, datovyZdroj);
                JoinedTables.Add(joinObject);
            }
        }
        #endregion ColumnsToSelect

        #region AliasTableName
        public string SourceTableAlias
        {
            get
            {
                return sourceTableAlias;
            }
            set
            {
                if (sourceTableAlias != value)
                {
                    sourceTableAlias = value;
                    // The notification uses the TableAlias name, not the property's own name.
                    onPropertyChanged(TableAliasPropertyName);
                }
            }
        }
        #endregion AliasTableName

        #region TableName
        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                if (tableName != value)
                {
                    tableName = value;
                    onPropertyChanged(TableNamePropertyName);
                }
            }
        }

        /// <summary>
        /// Null when no data source is set, otherwise its SQL name; assignments are discarded.
        /// </summary>
        [XmlIgnore]
        public string SourceTableName
        {
            get
            {
                return rDDatovyZdroj == null ? null : rDDatovyZdroj.SqlName;
            }
            set
            {
            }
        }

        #endregion

        #region SqlName
        private string sourceTableAlias;
        private string tableName;
        private IRDDatovyZdroj rDDatovyZdroj;

        [XmlIgnore]
        public string SqlName
        {
            get
            {
                return "";
            }
            set
            {
            }
        }
        #endregion SqlName

        #region RDDatovyZdroj
        /// <summary>
        /// Stores the value without a change notification and does not re-initialize existing
        /// custom columns.
        /// </summary>
        [XmlIgnore]
        public cRDDatovyZdroj RDDatovyZdroj
        {
            get
            {
                return rDDatovyZdroj as cRDDatovyZdroj;
            }
            set
            {
                rDDatovyZdroj = value;
            }
        }
        #endregion

        #region ProcObject IProcObjectBusiness

        /// <summary>
        /// The business view exposes no selected columns: the getter returns null and assignments
        /// are discarded.
        /// </summary>
        IList<IRDDataSourceColumn> IProcObjectBusiness.ColumnsToSelect
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        IList<IRDDataSourceColumn> IProcObjectBusiness.CustomSelectColumns
        {
            get
            {
                // Returns a new list each time, so changes to it do not reach this object.
                return CustomSelectColumns.Cast<IRDDataSourceColumn>().ToList();
            }
            set
            {
                // Each incoming column is copied into a new factory-made column. The result goes
                // through the CustomSelectColumns setter, which initializes and subscribes the
                // columns. FillBy must have stored the factory first.
                CustomSelectColumns = new ObservableCollection<IDiagramCustomDataProperty>(value.Select(col => 
                                                                                                        PropertiesCopier.Copy(col, objectFactory.CreateCustomCollumn() as IRDDataSourceColumn))
                                                                                                        .Cast<IDiagramCustomDataProperty>());
            }
        }

        IList<IJoinObjectBusiness> IProcObjectBusiness.JoinedTables
        {
            get
            {
                // Every joined table must be a JoinObject. Each is copied into a new
                // JoinObjectBusiness, so the returned list is detached from this object.
                return JoinedTables.Cast<JoinObject>().Select(joinedTable => PropertiesCopier.Copy<IJoinObjectBusiness>(joinedTable, new JoinObjectBusiness())).ToList();
            }
            set
            {
                // Each business join is copied into a new factory-made JoinObject, which also
                // needs the factory from FillBy.
                JoinedTables = new ObservableCollection<IDiagramJoinObject>(value.Select(joinedTableBusiness => PropertiesCopier.Copy<IJoinObjectBusiness>(joinedTableBusiness, objectFactory.CreateJoinTable() as JoinObject)).Cast<IDiagramJoinObject>()); 
            }
        }

        public string WhereCondition { get; set; }
        #endregion
    }
}
