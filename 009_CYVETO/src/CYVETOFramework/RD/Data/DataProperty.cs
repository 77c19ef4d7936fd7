/*
 * Wraps one column of a report data source (an IRDDataSourceColumn) as an editable object for the
 * diagram and the property editor. Nearly every property reads and writes straight through to the
 * wrapped column and raises property-change notifications under the constant names declared at the
 * top; several setters also re-raise DesignerCaption so the shown caption refreshes. Only the
 * column name and the internal data source name live in local fields, copied from the wrapped
 * column when it is assigned, so RDDataSourceColumn must be set before other members are used.
 * Whether a column is inherited is judged by comparing the column's own data source id with the id
 * current at run time, and DependentRDDataSources queries the database, through the current
 * session, for other data sources that use the column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.CYVETODiagramFramework.PropertyEditorControls;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
using System.Collections;
using System.Reflection;
using System.Windows;
using System.Xml.Serialization;
using System.Data.SqlClient;
using CYVETO.CYVETODiagramFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.CYVETOFramework.RD.Data
{
    #region DataProperty

    #region class DataProperty

    /// <summary>
    /// Reprezentuje sloupec datového zdroje.
    /// </summary>
    [Serializable]
    public class DataProperty : BaseObject, IDiagramDataProperty, IPropertyEditorFocusable, INotifyPropertyChanged, IRDDataSourceColumn
    {
        #region konstanty pro název vlastnosti

        /// <summary>
        /// Nazev property DesignerCaption
        /// </summary>
        public const string DesignerCaptionPropertyName = "DesignerCaption";

        /// <summary>
        /// Nazev property nadpisu
        /// </summary>
        public const string CaptionPropertyName = "Caption";

        /// <summary>
        /// Nazev property colalias
        /// </summary>
        public const string ColumnAliasPropertyName = "ColumnAlias";

        /// <summary>
        /// Nazev property pospisnika
        /// </summary>
        public const string CodeTableObjectPropertyName = "CodeTableObject";

        /// <summary>
        /// Nazev property sloupce ciselniku
        /// </summary>
        public const string CodeTableColumnPropertyName = "CodeTableColumn";

        /// <summary>
        /// Nazev property uid rd datoveho zdroje
        /// </summary>
        public const string RDDatovyZdrojColumnPropertyName = "RDDataSourceColumn";

        /// <summary>
        /// Nazev property Datatype
        /// </summary>
        public const string DataTypePropertyName = "DataType";

        /// <summary>
        /// Nazev property Class name
        /// </summary>
        public const string ClassNamePropertyName = "ClassName";

        /// <summary>
        /// Nazev property Assembly name
        /// </summary>
        public const string AssemblyNamePropertyName = "AssemblyName";

        /// <summary>
        /// Nazev property внутреннего имени rd datoveho zdroje
        /// </summary>
        public const string CRDDatovyZdrojInterniNazevPropertyName = "CRDDatovyZdrojInterniNazev";


        /// <summary>
        /// Holds the name of the IsNotInherited property below; the ReadOnlyPropertyListBox
        /// attributes on the data type, code table and similar properties refer to that property by
        /// this string, so the two must stay identical.
        /// </summary>
        protected const string isInheritedPropertyName = "IsNotInherited";

        /// <summary>
        /// Nazev property Expression
        /// </summary>
        public const string ExpressionPropertyName = "Expression";


        #endregion

        #region override properties from extra table

        #region UID

        /// <summary>
        /// Kolekce musi mit unikantni ID daneho objektu
        /// </summary>
        [IgnorePropertyListBox]
        public override Guid UID
        {
            // Identity is the wrapped column's ID, so the object keeps no id of its own and
            // requires RDDataSourceColumn to be assigned before UID is read or written.
            get
            {
                return RDDataSourceColumn.ID;
            }
            set
            {
                if (RDDataSourceColumn.ID != value)
                {
                    RDDataSourceColumn.ID = value;
                    onPropertyChanged(UIDPropertyName);
                }
            }
        }

        #endregion

        #region DesignerCaption

        /// <summary>
        /// Nadpis
        /// </summary>
        [IgnorePropertyListBox]
        public override string DesignerCaption
        {
            get
            {
                // ColumnAlias is virtual, so an override may return an empty value; in that case
                // the SQL column name is used instead.
                string columnAlias = this.ColumnAlias;
                if (string.IsNullOrEmpty(columnAlias))
                {
                    columnAlias = this.ColumnNazevSql;
                }

                // Users at the Dummy level see a readable caption: Caption if it has text, else
                // the alias. Everyone else sees the SQL form: Name, plus " as alias" when the
                // alias is non-blank and differs from Name. Example: Name "castka" with alias
                // "Castka celkem" gives "castka as Castka celkem"; with alias "castka" it gives
                // just "castka".
                return this.UserExperienceLevel == AccessLevelPropertyListBoxAttribute.LevelEnum.Dummy
                    ? (string.IsNullOrWhiteSpace(Caption) ? columnAlias : Caption)
                    : this.Name + ((string.IsNullOrWhiteSpace(columnAlias) || this.Name == columnAlias) ? "" : " as " + columnAlias);
            }
        }

        #endregion

        #region Name

        /// <summary>
        /// Nazev sloupce
        /// </summary>
        [ReadOnlyPropertyListBox]
        public override string Name
        {
            get
            {
                return name;
            }
            // Setting the name raises no notification, and the field is overwritten from SqlName
            // whenever RDDataSourceColumn is reassigned.
            set
            {
                if (this.name != value)
                {

                    this.name = value;
                }
            }
        }

        #endregion

        #region Caption

        /// <summary>
        /// Nadpis
        /// </summary>
        [CaptionPropertyListBox("Nadpis sloupce")]
        public string Caption
        {
            get
            {
                return rDDataSourceColumn.Caption;
            }
            set
            {
                if (rDDataSourceColumn.Caption != value)
                {
                    rDDataSourceColumn.Caption = value;
                    // DesignerCaption is computed from Caption, so it is announced as changed as
                    // well; ColumnAlias does the same pairing.
                    onPropertyChanged(CaptionPropertyName);
                    onPropertyChanged(DesignerCaptionPropertyName);
                }
            }
        }

        #endregion

        #region ColumnAlias

        /// <summary>
        /// Alias sloupce
        /// </summary>
        [CaptionPropertyListBox("Alias sloupce")]
        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Developer)]
        public virtual string ColumnAlias
        {
            get
            {
                // An empty or null alias falls back to the SQL column name, e.g. Alias null and
                // NazevSql "pocet" returns "pocet". The setter compares against the raw stored
                // alias, not this fallback, so assigning "pocet" still stores it and notifies.
                var result = rDDataSourceColumn.Alias;
                if (string.IsNullOrEmpty(result))
                {
                    result = rDDataSourceColumn.NazevSql;
                }

                return result;
            }
            set
            {
                if (rDDataSourceColumn.Alias != value)
                {
                    rDDataSourceColumn.Alias = value;
                    onPropertyChanged(ColumnAliasPropertyName);
                    onPropertyChanged(DesignerCaptionPropertyName);
                }
            }
        }

        #endregion

        #region ColumnNazevSql

        /// <summary>
        /// Sqlový název sloupce v databázi
        /// </summary>
        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.User)]
        [CaptionPropertyListBox("NazevSql sloupec")]
        public virtual string ColumnNazevSql
        {
            get
            {
                return rDDataSourceColumn.NazevSql;
            }
            set
            {
                // Writes the SQL name onto the wrapped column only; no property-change event is
                // raised here.
                if (rDDataSourceColumn.NazevSql != value)
                {
                    rDDataSourceColumn.NazevSql = value;
                }
            }
        }

        #endregion

        #region CodeTableObject

        /// <summary>
        /// Číselník
        /// </summary>
        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Developer)]
        [ReadOnlyPropertyListBox(isInheritedPropertyName)]
        public string CodeTableObject
        {
            get
            {
                return rDDataSourceColumn.CodeTableObject;
            }
            set
            {
                if (rDDataSourceColumn.CodeTableObject != value)
                {
                    rDDataSourceColumn.CodeTableObject = value;
                    onPropertyChanged(CodeTableObjectPropertyName);
                }
            }
        }



        #endregion

        #region CodeTableColumn

        /// <summary>
        /// Sloupec číselníku
        /// </summary>
        [ReadOnlyPropertyListBox(isInheritedPropertyName)]
        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Developer)]
        public string CodeTableColumn
        {
            get
            {
                return rDDataSourceColumn.CodeTableColumn;
            }
            set
            {
                if (rDDataSourceColumn.CodeTableColumn != value)
                {
                    rDDataSourceColumn.CodeTableColumn = value;
                    onPropertyChanged(CodeTableColumnPropertyName);
                }
            }
        }

        #endregion

        #endregion

        #region protected fields

        /// <summary>
        /// Local copy of the wrapped column's SqlName, taken when RDDataSourceColumn is assigned;
        /// later changes to the column's SqlName do not reach it.
        /// </summary>
        private string name;

        /// <summary>
        /// The wrapped column behind almost every property; its public property carries XmlIgnore,
        /// so it is left out of XML serialization.
        /// </summary>
        private IRDDataSourceColumn rDDataSourceColumn;

        /// <summary>
        /// Local copy of the internal data source name, refreshed from the wrapped column on each
        /// reassignment.
        /// </summary>
        private string cRDDatovyZdrojInterniNazev;

        #endregion


        #region additional protected properties


        /// <summary>
        /// Sloupec rd datoveho zdroje
        /// </summary>
        [IgnorePropertyListBox]
        [XmlIgnore]
        public IRDDataSourceColumn RDDataSourceColumn
        {
            get
            {
                return rDDataSourceColumn;
            }
            set
            {
                // Reassignment replaces the column, then copies its SqlName into the name field
                // and its internal data source name through CRDDatovyZdrojInterniNazev, which
                // raises its own notification; the new value must not be null because its members
                // are read right away. Assigning the same instance does nothing.
                if (this.rDDataSourceColumn != value)
                {
                    this.rDDataSourceColumn = value;
                    this.name = this.rDDataSourceColumn.SqlName;
                    CRDDatovyZdrojInterniNazev = rDDataSourceColumn.CRDDatovyZdrojInterniNazev;
                    onPropertyChanged(RDDatovyZdrojColumnPropertyName);
                }
            }
        }




        /// <summary>
        /// Datovy typ sloupce
        /// </summary>
        [ReadOnlyPropertyListBox(isInheritedPropertyName)]
        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Developer)]
        public RDReports.DataTypeEnum DataType
        {
            // Data type, class name and assembly name are stored on the wrapped column; each
            // setter writes and notifies only when the value differs.
            get
            {
                return RDDataSourceColumn.DataType;
            }
            set
            {
                if (RDDataSourceColumn.DataType != value)
                {
                    RDDataSourceColumn.DataType = value;
                    onPropertyChanged(DataTypePropertyName);
                }
            }
        }

        /// <summary>
        /// Nazev tridy
        /// </summary>
        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Developer)]
        [ReadOnlyPropertyListBox(isInheritedPropertyName)]
        public string ClassName
        {
            get
            {
                return RDDataSourceColumn.ClassName;
            }
            set
            {
                if (RDDataSourceColumn.ClassName != value)
                {
                    this.RDDataSourceColumn.ClassName = value;
                    onPropertyChanged(ClassNamePropertyName);
                }
            }
        }

        /// <summary>
        /// Sestavy pro vypocet typu rozšiřujícího sloupce
        /// </summary>
        [ReadOnlyPropertyListBox(isInheritedPropertyName)]
        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Developer)]
        public string AssemblyName
        {
            get
            {
                return RDDataSourceColumn.AssemblyName;
            }
            set
            {
                if (RDDataSourceColumn.AssemblyName != value)
                {
                    RDDataSourceColumn.AssemblyName = value;
                    onPropertyChanged(AssemblyNamePropertyName);
                }
            }
        }

        #endregion

        #region CRDDatovyZdrojInterniNazev

        /// <summary>
        /// Interni nazev rd datoveho zdroje
        /// </summary>
        [IgnorePropertyListBox]
        public string CRDDatovyZdrojInterniNazev
        {
            get
            {
                return cRDDatovyZdrojInterniNazev;
            }
            set
            {
                // Also reached from the RDDataSourceColumn setter, so swapping columns notifies
                // this name whenever the internal name differs.
                if (cRDDatovyZdrojInterniNazev != value)
                {
                    cRDDatovyZdrojInterniNazev = value;
                    onPropertyChanged(CRDDatovyZdrojInterniNazevPropertyName);
                }
            }
        }

        #endregion

        #region Extended Interfaces

        #region DataQualityRow

        /// <summary>
        /// Alias z kvality dat
        /// </summary>
        [IgnorePropertyListBox]
        public string Alias
        {
            get
            {
                // Alias and NazevSql repeat ColumnAlias and ColumnNazevSql under the interface
                // names, so they carry the same fallback and notification behaviour.
                return ColumnAlias;
            }
            set
            {
                this.ColumnAlias = value;
            }
        }

        /// <summary>
        /// Nazev sloupce v sql
        /// </summary>
        [IgnorePropertyListBox]
        public string NazevSql
        {
            get
            {
                return ColumnNazevSql;
            }
            set
            {
                this.ColumnNazevSql = value;
            }
        }

        #endregion

        #region IDCColumn

        /// <summary>
        /// UID
        /// </summary>
        [IgnorePropertyListBox]
        public Guid ID
        {
            get
            {
                // ID is the same value as UID, which is the wrapped column's ID.
                return this.UID;
            }
            set
            {
                this.UID = value;
            }
        }

        #endregion

        #region IRDFilter

        /// <summary>
        /// Nespecifikovano
        /// </summary>
        [IgnorePropertyListBox]
        public int FilterOrder
        {
            get
            {
                // The filter members return fixed values (-1, false, false) and their setters
                // discard whatever is assigned, so this column never reports itself as a filter.
                return -1;
            }
            set
            {
            }
        }

        /// <summary>
        /// Nespecifikovano
        /// </summary>
        [IgnorePropertyListBox]
        public bool IsFilter
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Nespecifikovano
        /// </summary>
        [IgnorePropertyListBox]
        public bool IsFilterUseRequired
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        /// <summary>
        /// Nazev sloupce v sql
        /// </summary>
        [IgnorePropertyListBox]
        public string SqlName
        {
            get
            {
                // SqlName mirrors Name, the copy taken from the wrapped column's SqlName;
                // assignments are ignored, so the SQL name cannot be changed through this
                // property.
                return this.Name;
            }
            set
            {
            }
        }

        /// <summary>
        /// UID rd datoveho zdroje
        /// </summary>
        [IgnorePropertyListBox]
        public Guid cRDDatovyZdrojId
        {
            // Id of the data source the column belongs to, stored on the wrapped column;
            // IsNotInherited compares it with CRDDatovyZdrojIdCurrent.
            get { return RDDataSourceColumn.cRDDatovyZdrojId; }
            set { RDDataSourceColumn.cRDDatovyZdrojId = value; }
        }

        /// <summary>
        /// UID rd datoveho zdroje aktuálního sloupce za běhu scriptu
        /// </summary>
        [IgnorePropertyListBox]
        public Guid CRDDatovyZdrojIdCurrent { get; set; }

        #endregion

        #region IRDDataSourceColumn

        /// <summary>
        /// UID modulu
        /// </summary>
        [EditControlPropertyListBox(typeof(CYVETO.XAMLControls.Custom.CYVETOBindableCiselnik<CYVETO.SpolCiselniky.GC.CiselnikGCModul>))]
        [ReadOnlyPropertyListBox(isInheritedPropertyName)]
        [CaptionPropertyListBox("Viditelnost pro modul")]
        public Guid? CModulIdViditelnost
        {
            // Module visibility, the PouzitWhereUcetniRok flag and both descriptions write
            // straight to the wrapped column, without checking for a change and without raising
            // notifications.
            get
            {
                return RDDataSourceColumn.CModulIdViditelnost;
            }
            set
            {
                RDDataSourceColumn.CModulIdViditelnost = value;
            }
        }

        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Developer)]
        [ReadOnlyPropertyListBox(isInheritedPropertyName)]
        [CaptionPropertyListBox("Where za účetní rok")]
        public bool PouzitWhereUcetniRok
        {
            get
            {
                return RDDataSourceColumn.PouzitWhereUcetniRok;
            }
            set
            {
                RDDataSourceColumn.PouzitWhereUcetniRok = value;
            }
        }

        /// <summary>
        /// Stručný popis použití sloupce
        /// </summary>
        [EditControlPropertyListBox(typeof(MultiLineTextBox))]
        [CaptionPropertyListBox("Stručný popis")]
        public override string Description
        {
            get
            {
                return RDDataSourceColumn.Description;
            }
            set
            {
                RDDataSourceColumn.Description = value;
            }
        }

        /// <summary>
        /// Podrobný popis použití sloupce
        /// </summary>
        [EditControlPropertyListBox(typeof(MultiLineTextBox))]
        [CaptionPropertyListBox("Podrobný popis")]
        public override string FullDescription
        {
            get
            {
                return RDDataSourceColumn.FullDescription;
            }
            set
            {
                RDDataSourceColumn.FullDescription = value;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Určuje, zda se nejedná o zděděný sloupec
        /// </summary>
        [IgnorePropertyListBox]
        public bool IsNotInherited
        {
            get
            {
                // The column counts as not inherited when its owning data source equals the one
                // currently being processed; the properties marked
                // ReadOnlyPropertyListBox(isInheritedPropertyName) point at this flag. Example:
                // owner id A with current id A gives true, while current id B gives false. If
                // CRDDatovyZdrojIdCurrent was never set it is Guid.Empty and compares unequal to
                // any non-empty owner id.
                return this.cRDDatovyZdrojId == this.CRDDatovyZdrojIdCurrent;
            }
        }

        /// <summary>
        /// Expression and Order are kept on the wrapped column; each setter notifies only on an
        /// actual change.
        /// </summary>
        [IgnorePropertyListBox]
        public string Expression
        {
            get
            {
                return RDDataSourceColumn.Expression;
            }
            set
            {
                if (RDDataSourceColumn.Expression != value)
                {
                    RDDataSourceColumn.Expression = value;
                    this.onPropertyChanged(ExpressionPropertyName);
                }
            }
        }

        /// <summary>
        /// Overrides the base order so that sorting follows the Order stored on the wrapped column.
        /// </summary>
        [IgnorePropertyListBox]
        public override int Order
        {
            get
            {
                return RDDataSourceColumn.Order;
            }
            set
            {
                if (RDDataSourceColumn.Order != value)
                {
                    RDDataSourceColumn.Order = value;
                    onPropertyChanged(OrderPropertyName);
                }
            }
        }

        /// <summary>
        /// Датовые источники с данной колонкой
        /// </summary>
        [CaptionPropertyListBox("Použit také v")]
        [EditControlPropertyListBox(typeof(MultiLineTextBox))]
        public string DependentRDDataSources
        {
            get
            {
                // Each read runs up to three database loads through getRDDataSourcesWithColumn;
                // the names of the found data sources are joined one per line, and when none are
                // found the quoted text "nepoužitý" is shown instead.
                var result = getRDDataSourcesWithColumn(this);
                return result.Count() > 0
                    ? string.Join(Environment.NewLine, result.Select(dz => dz.Nazev))
                    : "\"nepoužitý\"";
            }
        }

		/// <summary>
		/// Finds the other data sources that use this column. It loads the origin records whose
		/// source is the current data source and takes their resulting data source ids, minus the
		/// current one. It then loads the user column records linking the column's ID to those
		/// sources, and finally loads the data sources named there. The current id comes from this
		/// object, the column id from the parameter, and every query is a filter string run under
		/// the current session ID.
		/// </summary>
		private IEnumerable<cRDDatovyZdroj> getRDDataSourcesWithColumn(DataProperty column)
		{
			// Starts empty, so an empty sequence rather than null is returned when either stage
			// finds nothing.
			IEnumerable<cRDDatovyZdroj> result = new cRDDatovyZdroj[] { };
			var rdDatovyZdrojId = this.CRDDatovyZdrojIdCurrent;
			var puvodni = cRDDatovyZdrojPuvod.LoadToList(
				CYVETO.CYVETOFramework.Session.Current.ID,
				string.Format("cRDDatovyZdroj_id_zdrojovy = '{0}'", rdDatovyZdrojId));
			// Excluding the current id keeps the data source itself out of the list even if an
			// origin record points back to it.
			var genIds = puvodni.Select(dz => dz.CRDDatovyZdroj_id_vysledny.ToGuid())
				.Where(id => id != rdDatovyZdrojId).ToArray();
			// With no derived data sources the later queries are skipped, which also avoids
			// building an empty IN () list.
			if (genIds.Length > 0)
			{
				var user = cRDDatovyZdrojSloupecUzivatel.LoadToList(
					CYVETO.CYVETOFramework.Session.Current.ID,
					string.Format("cRDDatovyZdrojSloupec_id='{0}' and cRDDatovyZdroj_id in ({1})",
						column.RDDataSourceColumn.ID,
                        string.Join(",", genIds.Select(id => "'" + id + "'"))));
                // Each id is wrapped in single quotes so the list can be placed in the IN clause
                // of the final query.
                var userIds = user.Select(c => "'" + c.CRDDatovyZdroj_id.ToString() + "'").ToArray();
                if (userIds.Length > 0)
					result = cRDDatovyZdroj.LoadToList(CYVETO.CYVETOFramework.Session.Current.ID, "id in (" + string.Join(",", userIds) + ")");
			}
			return result;
		}
	}

    #endregion

    #endregion

}
