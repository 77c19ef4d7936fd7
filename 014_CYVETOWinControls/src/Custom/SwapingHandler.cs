namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Delegát pro událost swapování v gridu, při změně rodiče/rodičů i dětí.
    /// </summary>
    /// <param name="sender">Objekt, který swapování vyvolal.</param>
    /// <param name="e">Argumenty, obsahující informace o swapování</param>
    public delegate void SwapingHandler(object sender, SwapingArgs e);
}
