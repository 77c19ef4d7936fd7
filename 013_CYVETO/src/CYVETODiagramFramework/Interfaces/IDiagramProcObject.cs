/*
 * Describes a procedure object built in the diagram: an SQL name, a source table with its alias,
 * lists of joined tables, custom expression columns and selected columns, and Guids of the source
 * table's columns. HasUniqueAliases returns a string rather than a bool.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Reports.Controls;
namespace CYVETO.CYVETODiagramFramework.Interfaces
{
	public interface IDiagramProcObject : IDiagramBaseObject
	{
		string SqlName { get; set; }

		string SourceTableName { get; set; }

		string SourceTableAlias { get; set; }

		IList<IDiagramJoinObject> JoinedTables { get; set; }

		IList<IDiagramCustomDataProperty> CustomSelectColumns { get; set; }

		IList<IDiagramDataProperty> ColumnsToSelect { get; set; }

		IList<Guid> FromTableColumnsIds { get; set; }

		string HasUniqueAliases();
	}
}
