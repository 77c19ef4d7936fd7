namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Volani metody s priznakem a textem v UI vlakne, napr. stav nacitani dat seznamu.
    /// </summary>
    public delegate void BoolStringDelegate(bool priznak, string text);
}
