/*
 * Tags the lookup configured in CiselnikESSTypDokumentuGen with its MDA name.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ESS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSTypDokumentu")]
    public class CiselnikESSTypDokumentu : CiselnikESSTypDokumentuGen
    {
    }
}
