/*
 * Contract for a drop-down that exposes text and object values, its size and screen position, and
 * methods to fill it and close its popup.
 */
using System.Windows;

namespace CYVETO.XAMLControls.Interfaces {
	public interface IDropDownControl {
		string TextValue { get; }
		object ObjectValue { get; }
		void Fill(string selectedText, object selectedValue, object flags);
		void ClosePopup();
		double Height { get; }
		double Width { get; }
		Point PointToScreen(Point point);
	}
}
