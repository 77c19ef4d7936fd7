using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RZ
{
    /// <summary>
    /// Implementuje generické vyhledávání ciselníku Zaměstnání.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikZamestnani")]
    public class CiselnikZamestnani : CiselnikZamestnaniGen
    {
    }
}
