/*
 * Tags the lookup configured in CiselnikUTInventuraGen with its MDA name.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.UT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikUTInventura")]
    public class CiselnikUTInventura : CiselnikUTInventuraGen
    {
    }
}
