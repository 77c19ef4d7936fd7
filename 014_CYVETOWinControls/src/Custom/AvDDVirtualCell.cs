namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Bunka AvGridView pro sloupec s ddBoxem (ISupportDDAvGridView).
    /// </summary>
    public class AvDDVirtualCell : AvDataGridViewCell
    {
    }
}
