/*
 * Contract for a controller that raises property-change notifications and links a data source
 * visual, a data source selector and a focus controller. It reacts when a data source is selected
 * and rebuilds the list of unused filter columns from the used ones. It repairs columns against
 * the data source and inserts a filter column into the columns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.XAMLControls.Reports.Designer.Interfaces {
	public interface IDataSourceController : INotifyPropertyChanged {
		void OnSelectDataSource(IRDDatovyZdroj RDDatovyZdroj);
		IDataSourceVisual DataSourceVisual { get; set; }
		IDataSourceSelector DataSourceSelector { get; set; }
		IPropertyEditorFocusControler PropertyEditorFocusControler { get; set; }
		void UpdateUnusedColumnsList(IEnumerable<IFilterColumn> usedColumns);
		void RepairCollumnsWithDataSource(IEnumerable<IColumnBase> columns);
		void InsertToColumns(IFilterColumn columnBase);
		NotifiableCollection<IFilterColumn> ItemsSource { get; set; }
	}
}
