/*
 * Adds nothing to the lookup its base class configures except the MDANameAttribute name.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.AC
{
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikACDruhVety")]
	public class CiselnikACDruhVety : CiselnikACDruhVetyGen
	{
	}
}
