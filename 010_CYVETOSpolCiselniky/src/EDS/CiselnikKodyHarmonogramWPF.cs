/*
 * Tags the lookup configured in CiselnikKodyHarmonogramWPFGen with its MDA name and adds no
 * members.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EDS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyHarmonogramWPF")]
    public class CiselnikKodyHarmonogramWPF : CiselnikKodyHarmonogramWPFGen
    {
    }
}
