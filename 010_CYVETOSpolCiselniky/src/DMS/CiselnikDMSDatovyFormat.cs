/*
 * Tags the lookup configured in CiselnikDMSDatovyFormatGen with its MDA name and adds nothing
 * else.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.DMS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikDMSDatovyFormat")]
    public class CiselnikDMSDatovyFormat : CiselnikDMSDatovyFormatGen
    {
    }
}
