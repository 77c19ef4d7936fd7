/*
 * Contract for a selector that holds a selection callback, can reload its data and has a read-only
 * flag.
 */
namespace CYVETO.XAMLControls.Reports.Designer.Interfaces {
	public interface IDataSourceSelector {
		OnDataSourceSelectDelegate OnDataSourceSelect { get; set; }
		void ReloadData();
		bool IsReadOnly { get; set; }
	}
}
