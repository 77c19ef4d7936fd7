/*
 * Contract for a popup that is filled with a text and a value and linked to a drop-down control.
 */
namespace CYVETO.XAMLControls.Interfaces {
	public interface IPopupControl {
		void Fill(string text, object value);
		IDropDownControl DropDownControl { get; set; }
		void AfterPopoUpBtnOK_Click();
		string IdSelectTreeNodeAfterPopUp { get; set; }
	}
}
