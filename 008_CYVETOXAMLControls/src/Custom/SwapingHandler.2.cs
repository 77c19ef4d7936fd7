namespace CYVETO.XAMLControls.Custom {
	/// <summary>
	/// Handler signature for swapping events, with SwapingArgs as data.
	/// </summary>
	public delegate void SwapingHandler(object sender, SwapingArgs e);
}
