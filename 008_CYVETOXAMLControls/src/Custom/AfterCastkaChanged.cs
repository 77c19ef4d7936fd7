/*
 * Delegate type whose handlers take a sender object and plain EventArgs.
 */
using System;

namespace CYVETO.XAMLControls.Custom {
	public delegate void AfterCastkaChanged(Object sender, EventArgs e);
}
