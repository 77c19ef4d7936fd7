/*
 * ToolBar subclass with no added behaviour, tagged with MDANameAttribute.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    [MDANameAttribute("CYVETOBasic:CYVETOToolBar")]
    public class CYVETOToolBar : ToolBar
    {
    }
}
