/*
 * Combines a Guid identity, an order, property-editor focus and change notification into one
 * contract for a diagram data column, and adds a caption and a column alias.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
using CYVETO.XAMLControls.Reports.Controls;
using System.ComponentModel;

namespace CYVETO.CYVETODiagramFramework.Interfaces
{
	public interface IDiagramBaseDataProperty : IDiagramBaseObject, IDiagramOrder, IPropertyEditorFocusable, INotifyPropertyChanged
	{
		string Caption { get; set; }

		string ColumnAlias { get; set; }

	}
}
