/*
 * Contract for a list of columns that inserts a column, or a filter column, before a given column
 * and removes columns.
 */
using System.Collections.Generic;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.XAMLControls.Reports.Designer.Interfaces {
	public interface IColumnsResizer {
		IList<IColumn> ItemsSource { get; set; }
		void InsertBefore(IColumn columnAfter, IFilterColumn insertedColumn);
		void InsertBefore(IColumn columnAfter, IColumn insertedColumn);
		void Remove(IColumn column);
	}
}
