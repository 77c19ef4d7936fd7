using System.Windows.Forms;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// WinForms panel, ktery v hostiteli na WPF formulari drzi vice WinForms kontrolek; jeho kontrolky
    /// se pri zvyrazneni povinnych polozek prochazeji jednotlive.
    /// </summary>
    public class CYVETOTabStopPanel : Panel
    {
        public CYVETOTabStopPanel()
        {
            TabStop = true;
        }
    }
}
