/*
 * Contract for a visual that holds filter columns and refers back to its controller, which in turn
 * refers to this visual.
 */
using System.Collections.Generic;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.XAMLControls.Reports.Designer.Interfaces {
	public interface IDataSourceVisual {
		IDataSourceController DataSourceControler { get; set; }
		IList<IFilterColumn> ItemsSource { get; set; }
	}
}
