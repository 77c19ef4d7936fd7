/*
 * Contract for a group list that inserts a filter column before a group and removes groups.
 */
using System.Collections.Generic;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.XAMLControls.Reports.Designer.Interfaces {
	public interface IGroupsListBox {
		void InsertBefore(IGroup columnAfter, IFilterColumn insertedColumn);
		void Remove(IGroup column);
		IList<IGroup> ItemsSource { get; set; }
	}
}
