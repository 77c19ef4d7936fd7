using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Ciselne pole se sipkami.
    /// </summary>
    public class AvNumericUpDown : NumericUpDown
    {
    }
}
