using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Content control whose look comes from the theme style named "CYVETOBorder".
    /// </summary>
    public class CYVETOBorder: ContentControl
    {
        public CYVETOBorder()
        {
            CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(this, "CYVETOBorder");
        }
    }
}
