using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.DO
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník cDOKodyInformacnihoSystemu.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikDOKodyInformacnihoSystemuWPF")]
    public class CiselnikDOKodyInformacnihoSystemuWPF : CiselnikDOKodyInformacnihoSystemuWPFGen
    {
    }
}
