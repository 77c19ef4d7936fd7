/*
 * Models one joined table in a diagram query designer, bound to a data source that is looked up
 * from TableName or set directly, together with the list of columns chosen for selection. The
 * notifying setters raise PropertyChanged only when the new value differs from the stored one.
 * AllColumns merges the data source's visible columns with the already selected ones, reusing
 * selected instances and creating the rest through ObjectFactory. FillBy copies another join
 * object into this one and rebuilds its selected columns. ObjectFactory must be assigned before
 * TableName, AllColumns or FillBy are used, and several getters read the bound data source, so one
 * must be bound first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;

using CYVETO.CYVETOFramework.RD;

using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.CYVETODiagramFramework.Primitives;

using CYVETO.CYVETOFramework.Interfaces.Reports;
using System.Collections.ObjectModel;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.CYVETOFramework;

namespace CYVETO.CYVETOFramework.RD.Data
{
    public class JoinObject : BaseObject, IDiagramJoinObject, IJoinObjectBusiness, INotifyPropertyChanged
    {
        #region поля

        public const string JoinConditionPropertyName = "JoinCondition";
        private string joinCondition;
        public const string JoinPropertyPropertyName = "JoinProperty";
        private string joinProperty;
        public const string JoinTypePropertyName = "JoinType";
        private DiagramJoinTypeEnum joinType;
        public const string AllColumnsPropertyName = "AllColumns";
        public const string ColumnsToSelectPropertyName = "ColumnsToSelect";
        /// <summary>
        /// Starts as an empty observable collection, so FindColumn and AllColumns work before any
        /// list is assigned.
        /// </summary>
        private IList<IDiagramDataProperty> columnsToSelect = new ObservableCollection<IDiagramDataProperty>();
        public const string TableAliasPropertyName = "TableAlias";
        private string tableAlias;
        public const string TableNamePropertyName = "TableName";
        private string tableName;
        /// <summary>
        /// Null until TableName is set or SetRDDatovyZdroj is called; DesignerCaption, AllColumns,
        /// SqlName and CRDDatovyZdrojId all dereference it.
        /// </summary>
        IRDDatovyZdrojBussiness rDDatovyZdroj;
        private DZDiagramObjectFactory objectFactory;
        #endregion

        public JoinObject()
        {
            UID = Guid.NewGuid();
        }

        /// <summary>
        /// Matching trims and lowercases both names, so " Price" finds a column named "price";
        /// returns the first match or null when nothing matches.
        /// </summary>
        public IDiagramDataProperty FindColumn(string name)
        {
            IDiagramDataProperty column = null;
            IEnumerable<IDiagramDataProperty> loc_columns = ColumnsToSelect.Where(c => compareCaseInsensitive(c.Name, name));
            if (loc_columns.Any())
                column = loc_columns.First();
            return column;
        }

        public int GetMaxColumnOrder() {
            // With an empty ColumnsToSelect, Max over int throws InvalidOperationException instead
            // of returning a default.
            return ColumnsToSelect.Max(column => column.Order);
        }

        // CYVETO.XAMLControls.Reports.Controls.IgnorePropertyListBoxAttribute
        [IgnorePropertyListBox]
        public override string DesignerCaption {
            get {
                return rDDatovyZdroj.Caption;
            }
        }

        public string JoinCondition {
            get { return joinCondition; }
            set {
                if (joinCondition != value) {
                    joinCondition = value;
                    onPropertyChanged(JoinConditionPropertyName);
                }
            }
        }

        public string JoinProperty {
            get { return joinProperty; }
            set {
                if (joinProperty != value) {
                    joinProperty = value;
                    onPropertyChanged(JoinPropertyPropertyName);
                }
            }
        }

        public DiagramJoinTypeEnum JoinType {
            get { return joinType; }
            set {
                if (joinType != value) {
                    joinType = value;
                    onPropertyChanged(JoinTypePropertyName);
                }
            }
        }


        public string UhodniAlias(string _tableName)
        {
            // Takes at most the first two characters and uppercases them: "orders" gives "OR", "x"
            // gives "X".
            return  _tableName.Substring(0, Math.Min(2, _tableName.Length)).ToUpper();
        }


        public DZDiagramObjectFactory ObjectFactory
        {
            get { return objectFactory; }
            set { objectFactory = value; }
        }

        [XmlIgnore]
        public IList<IDiagramDataProperty> AllColumns
        {
            get
            {
                // Reading this getter resets SelectTop on the bound data source to 0 before its
                // columns are read.
                rDDatovyZdroj.SelectTop = 0;
                var joinObjects = rDDatovyZdroj.Columns.Where(column => !isColumnHidden(column.SqlName)).Select(column =>
                {
                    // A column counts as already selected if its ID equals the selected item's UID
                    // or its SqlName equals the item's Name; this name comparison is
                    // case-sensitive, unlike FindColumn.
                    var columnToSelect =  ColumnsToSelect.Where(columnToSel => column.ID == columnToSel.UID || columnToSel.Name == column.SqlName); 
                    DataProperty loc_column;
                    if(columnToSelect.Any())
                        loc_column = columnToSelect.First() as DataProperty;
                    else
                    {
                        // Columns not yet selected get a new factory-made DataProperty linked to
                        // the source column.
                        loc_column = ObjectFactory.CreateCollumn() as DataProperty;
                        loc_column.RDDataSourceColumn = column;
                        loc_column.CRDDatovyZdrojInterniNazev = column.CRDDatovyZdrojInterniNazev;
                    }
                    return loc_column;
                });
                // ToList runs the projection once per read, so every read creates new objects for
                // unselected columns while selected ones keep their identity; the setter ignores
                // assigned values.
                return joinObjects.ToList<IDiagramDataProperty>();
            }
            set { }
        }

        static string[] hiddenColumns = new[] { "lastVersion" };

        private bool isColumnHidden(string columnName)
        {
            // A column is hidden if its name starts with the prefix from ProcObjectBusiness
            // (case-sensitive) or equals "lastVersion" in any letter case.
            return columnName.StartsWith(ProcObjectBusiness.PrevodniTabulkaPrefix) || hiddenColumns.Any(hiddenColumnName => hiddenColumnName.ToLower() == columnName.ToLower());
        }

        [XmlIgnore]
        public IList<IDiagramDataProperty> ColumnsToSelect
        {
            get
            {
                return columnsToSelect;
            }
            set
            {
                if (columnsToSelect != value) {
                    columnsToSelect = value;
                    onPropertyChanged(ColumnsToSelectPropertyName);
                }
            }
        }

        IList<IRDDataSourceColumn> IJoinObjectBusiness.ColumnsToSelect
        {
            get
            {
                // Returns copies rather than the live items: each selected column is cast to
                // DataProperty and its properties are copied into a new
                // RDDataSourceColumnBusiness; assigned values are discarded.
                return ColumnsToSelect.Cast<DataProperty>().Select(column => PropertiesCopier.Copy<IRDDataSourceColumn>(column, new RDDataSourceColumnBusiness())).ToList();
            }
            set
            {

            }
        }

        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Expert)]
        public string TableAlias {
            get { return tableAlias; }
            set {
                if (tableAlias != value) {
                    tableAlias = value;
                    onPropertyChanged(TableAliasPropertyName);
                }
            }
        }

        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Expert)]
        public string TableName {
            get { return tableName; }
            set {
                if (tableName != value) {
                    tableName = value;
                    // The data source is rebound before the notification, so listeners reading it
                    // see the source for the new name.
                    updateRDDatovyZdrojByTableName();
                    onPropertyChanged(TableNamePropertyName);
                }
            }
        }

        private void updateRDDatovyZdrojByTableName()
        {
            // Takes the first available source for the current session whose name matches after
            // trimming and lowercasing; with no match it creates a new cRDDatovyZdroj with the
            // trimmed name and a fresh GUID string as ID.
            var zdroje = GetAvailableRDDatovyZdrojs(Session.Current.ID).Where(zdroj => compareCaseInsensitive(zdroj.Name, TableName));
            if (zdroje.Any())
                rDDatovyZdroj = zdroje.First();
            else
                rDDatovyZdroj = new cRDDatovyZdroj(Session.Current.ID) { InterniNazev = TableName.Trim(), ID = Guid.NewGuid().ToString() };
        }

        private bool compareCaseInsensitive(string a, string b)
        {
            // Null stays null, so two nulls compare equal while null and "" do not.
            if (a != null)
                a = a.Trim().ToLower();
            if (b != null)
                b = b.Trim().ToLower();
            return a == b;
        }

        public IEnumerable<IRDDatovyZdrojBussiness> GetAvailableRDDatovyZdrojs(DBGuid sessionId)
        {
            return ObjectFactory.GetAvailableRDDatovyZdrojs(sessionId, null, null);
        }

        public IRDDatovyZdrojBussiness RDDatovyZdroj
        {
            get { return this.rDDatovyZdroj; }
        }

        public void SetRDDatovyZdroj(IRDDatovyZdrojBussiness aRDDatovyZdroj)
        {
            // Assigns the field directly, bypassing the TableName setter, so no lookup and no
            // PropertyChanged occur.
            tableName = aRDDatovyZdroj.Name;
            rDDatovyZdroj = aRDDatovyZdroj;
        }

        [XmlIgnore]
        public string SqlName {
            get { return rDDatovyZdroj.SqlName; }
            set { }
        }

        public Guid CRDDatovyZdrojId {
            get {
                // An unsaved data source yields Guid.Empty; otherwise its ID string must be in a
                // GUID format, or Guid.Parse throws FormatException.
                return this.RDDatovyZdroj.JeToNovyObjekt ? Guid.Empty : Guid.Parse(this.RDDatovyZdroj.ID);
            }
            set { }
        }

        #region реализация IJoinObjectBusiness
        public void FillBy(IJoinObjectBusiness joinObject, IRDDatovyZdroj datovyZdrojDokumentu)
        {
            Guid oldGuid = Guid.Parse(datovyZdrojDokumentu.ID);
            // After the property copy, ColumnsToSelect is replaced with a new empty collection,
            // which raises a change notification.
            PropertiesCopier.Copy<IJoinObjectBusiness>(joinObject, this);
            ColumnsToSelect = new ObservableCollection<IDiagramDataProperty>();

            foreach (var columnToSelect in joinObject.ColumnsToSelect)
            {
                DataProperty column = ObjectFactory.CreateCollumn() as DataProperty;
                // A source column is kept only if its ID exists in the document's data source and
                // a column with the same SqlName exists in the currently bound RDDatovyZdroj;
                // otherwise it is dropped.
                var oldColumns = datovyZdrojDokumentu.Columns.Where(sloupec => sloupec.ID == columnToSelect.ID);

                if (oldColumns.Any())
                {
                    column.RDDataSourceColumn = oldColumns.First();
                    column.CRDDatovyZdrojInterniNazev = column.RDDataSourceColumn.CRDDatovyZdrojInterniNazev;
                    column.CRDDatovyZdrojIdCurrent = oldGuid;
                    var newColumns = RDDatovyZdroj.Columns.Where(sloupec => sloupec.SqlName == columnToSelect.SqlName);
                    if (newColumns.Any())
                    {
                        // The name comes from the bound source's column, while RDDataSourceColumn
                        // still points to the document's column with the matching ID.
                        column.Name = newColumns.First().SqlName;
                        ColumnsToSelect.Add(column);
                    }
                }
            }

            // Selected columns are the same instances AllColumns returns, so each of them is
            // stamped with the document's source ID; unselected columns are created fresh on this
            // read.
            foreach (var column in AllColumns)
            {
                (column as DataProperty).CRDDatovyZdrojIdCurrent = oldGuid;
            }
        }
        #endregion
    }
}
