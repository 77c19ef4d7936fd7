/*
 * Drives a property editor: it is handed the object to focus, plus a read-only switch and a user
 * experience access level.
 */
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.XAMLControls.Reports.Designer.Interfaces
{
	public interface IPropertyEditorFocusControler
	{
		void SetFocusedObject(IPropertyEditorFocusable obj);
		bool IsReadOnly { get; set; }
		AccessLevelPropertyListBoxAttribute.LevelEnum UserExperienceLevel { get; set; }
	}
}
