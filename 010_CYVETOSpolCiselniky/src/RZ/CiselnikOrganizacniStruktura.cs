using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RZ
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník cOrganizacniStruktura.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikOrganizacniStruktura")]
    public class CiselnikOrganizacniStruktura : CiselnikOrganizacniStrukturaGen
    {
    }
}
