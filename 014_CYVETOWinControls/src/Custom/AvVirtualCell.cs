namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Bunka AvGridView pro sloupec s ciselnikem (AvCiselnik): drzi kod, popis je ve skrytem sloupci "_helper_".
    /// </summary>
    public class AvVirtualCell : AvDataGridViewCell
    {
    }
}
