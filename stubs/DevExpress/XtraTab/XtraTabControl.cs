// Stand-in for DevExpress.XtraTab.XtraTabControl (DevExpress WinForms): a tab control; the code names it only in a using alias.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl
    {
    }
}
