using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// ListView aplikace (seznam modulu a agend).
    /// </summary>
    public class AvListView : ListView
    {
    }
}
