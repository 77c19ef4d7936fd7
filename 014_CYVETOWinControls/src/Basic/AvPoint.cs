namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Male tlacitko "···" vedle textboxu (AvTextBox3Point) pro vyber hodnoty.
    /// </summary>
    public class AvPoint : AvButton
    {
    }
}
