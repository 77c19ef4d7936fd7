/*
 * Tags the lookup configured in CiselnikESSZpusobVyrizeniGen with its MDA name.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ESS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSZpusobVyrizeni")]
    public class CiselnikESSZpusobVyrizeni : CiselnikESSZpusobVyrizeniGen
    {
    }
}
