/*
 * Tags the AvCiselnik-based lookup from its Gen base with an MDA name and adds nothing else.
 */
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTRozpadNNVSestavy")]
    public class CiselnikRTRozpadNNVSestavy : CiselnikRTRozpadNNVSestavyGen
    {
    }
}
