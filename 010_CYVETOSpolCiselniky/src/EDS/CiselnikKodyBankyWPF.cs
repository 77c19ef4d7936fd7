/*
 * Registers CiselnikKodyBankyWPF under its MDA name; it adds nothing to CiselnikKodyBankyWPFGen.
 */
namespace CYVETO.SpolCiselniky.EDS
{
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyBankyWPF")]
    public class CiselnikKodyBankyWPF : CiselnikKodyBankyWPFGen
    {

    }
}
