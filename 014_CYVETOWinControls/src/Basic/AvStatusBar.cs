using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Stavovy radek oken aplikace (panely uzivatel, verze, databaze, obdobi ...).
    /// </summary>
    public class AvStatusBar : StatusBar
    {
    }
}
