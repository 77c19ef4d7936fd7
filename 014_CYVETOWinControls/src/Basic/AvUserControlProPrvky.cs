namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// UserControl skladajici vice prvku do jednoho; pri ReadOnly formulare se zakaze cely.
    /// </summary>
    public class AvUserControlProPrvky : AvUserControl
    {
    }
}
