/*
 * Delegate type for handlers that take a sender and WPF mouse button event arguments.
 */
using System.Windows.Input;

namespace CYVETO.XAMLControls.Basic {
	public delegate void CYVETOMouseDoubleClickEventHandler(object sender, MouseButtonEventArgs e);
}
