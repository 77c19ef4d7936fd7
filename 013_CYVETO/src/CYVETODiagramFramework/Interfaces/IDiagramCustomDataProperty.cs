/*
 * Adds a settable column expression string to the base diagram data column contract, which already
 * carries the caption and alias.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETODiagramFramework.Interfaces
{
	public interface IDiagramCustomDataProperty : IDiagramBaseDataProperty
	{
		string ColumnExpression { get; set; }

	}
}
