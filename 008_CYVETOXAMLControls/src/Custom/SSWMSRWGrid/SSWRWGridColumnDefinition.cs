using System;
using System.Collections;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Custom.SSWMSRWGrid
{
    /// <summary>
    /// Defines metadata about column in RWGrid user control
    /// </summary>
    class SSWRWGridColumnDefinition
    {
        /// <summary>
        /// DataPropertyName and ColumnName are plain strings with no checks here, so a definition
        /// can be built with either one null or empty.
        /// </summary>
        internal String DataPropertyName { get; set; }
        internal String ColumnName { get; set; }
        /// <summary>
        /// Says, if the column should be read only, or if the values can be edited
        /// </summary>
        internal Boolean ReadOnly { get; set; }
        /// <summary>
        /// Says, of which type should values of the cells of this column be. 
        /// This type is normally subclass of DataGridTemplateColumn, which have some specific properties. 
        /// It can be custom class for DataGrid. If is null, default type of value of the column will be used. 
        /// Note, that the default type will be sometimes Object. This cause some behaviour issues.
        /// </summary>
        internal Type ColumnTypeForCell { get; set; }
        /// <summary>
        /// Defines additional parameters for the column. 
        /// </summary>
        internal Hashtable AdditionalParameters { get; set; }

        /// <summary>
        /// The size bounds are value types, so a definition that never sets them holds 0 for both
        /// rather than a "not set" marker.
        /// </summary>
        internal int MaxAllowedColumnSize { get; set; }
        internal int MinAllowedColumnSize { get; set; }
        /// <summary>
        /// Says, which object should be inserted there, if the insert parameter is true or if there is no default value defiend in the column in DataSource
        /// </summary>
        internal Object ColumnDefaultEmptyValue { get; set; }
        /// <summary>
        /// Says, for which object type there is a problem with clearing combobox selection by selecting empty value
        /// </summary>
        internal String ObjectName { get; set; }
        /// <summary>
        /// Says, which butotn in combobox row list dialog should be invoked when user click button [Clear]
        /// </summary>
        internal String Polozka { get; set; }

        /// <summary>
        /// Slouzi pro uchovani odkazu na lokalni vytvoren ovladac.
        /// </summary>
        internal Object LocalControl { get; set; }

        /// <summary>
        /// Keeps the grid column built for this definition. The nested definition class in
        /// SSWC1RWGrid has no such link.
        /// </summary>
        internal DataGridColumn GridColumn { get; set; }
    }
}
