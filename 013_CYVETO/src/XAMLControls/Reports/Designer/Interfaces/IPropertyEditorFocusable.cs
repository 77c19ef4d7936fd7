/*
 * Marks an object the property editor can focus, with a focused flag and change notification.
 */
namespace CYVETO.XAMLControls.Reports.Designer.Interfaces
{
	public interface IPropertyEditorFocusable : System.ComponentModel.INotifyPropertyChanged
	{
		bool IsPropertyEditorFocused { get; set; }
	}

}
