/*
 * Tags the lookup configured in CiselnikUTZdrojPrvEvidenceGen with its MDA name.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.UT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikUTZdrojPrvEvidence")]
    public class CiselnikUTZdrojPrvEvidence : CiselnikUTZdrojPrvEvidenceGen
    {
    }
}
