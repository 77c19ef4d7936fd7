/*
 * Defines a diagram menu entry: a base diagram object with a settable caption and a read-only
 * MenuTypeName string.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
using CYVETO.XAMLControls.Reports.Controls;
namespace CYVETO.CYVETODiagramFramework.Interfaces
{
	public interface IDiagramMenuItem : CYVETO.CYVETODiagramFramework.Interfaces.IDiagramBaseObject
	{
		string Caption { get; set; }

		string MenuTypeName { get; }
	}
}
