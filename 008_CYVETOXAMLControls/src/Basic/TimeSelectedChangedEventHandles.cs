/*
 * Delegate type for handlers that take a sender and TimeSelectedChangedRoutedEventArgs.
 */
namespace CYVETO.XAMLControls.Basic {
	public delegate void TimeSelectedChangedEventHandler(object sender, TimeSelectedChangedRoutedEventArgs e);
}
