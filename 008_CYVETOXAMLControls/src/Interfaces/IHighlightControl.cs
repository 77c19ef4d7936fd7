/*
 * Contract for controls with two highlight flags and an event raised when the highlighted value
 * changes.
 */
using System;

namespace CYVETO.XAMLControls.Interfaces {
	public interface IHighlightControl {
		bool CYVETOHighlight { get; set; }
		bool CYVETOHighlightAutomatic { get; set; }
		event Action<IHighlightControl> CYVETOValueForHighlightChanged;
	}
}
