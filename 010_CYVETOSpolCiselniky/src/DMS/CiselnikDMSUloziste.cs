/*
 * Tags the lookup configured in CiselnikDMSUlozisteGen with its MDA name and declares no members.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.DMS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikDMSUloziste")]
    public class CiselnikDMSUloziste : CiselnikDMSUlozisteGen
    {
    }
}
