/*
 * Describes a diagram table by name and alias, with separate lists for all of its columns and for
 * the columns to select.
 */
using System.Collections.Generic;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
namespace CYVETO.CYVETODiagramFramework.Interfaces
{
	public interface IDiagramTable : IDiagramBaseObject
	{
		string TableName { get; set; }

		string TableAlias { get; set; }

		IList<IDiagramDataProperty> ColumnsToSelect { get; set; }
		IList<IDiagramDataProperty> AllColumns { get; set; }
	}
}
