namespace CYVETO.XAMLControls.Interfaces
{
    /// <summary>
    /// Obsah zalozky detailu, ktery se do detailu vklada bez posuvniku (ma vlastni posouvani, napr. grid).
    /// </summary>
    public interface INoScrollBarInDetail
    {
    }
}
