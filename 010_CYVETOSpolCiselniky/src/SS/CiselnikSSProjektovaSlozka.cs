/*
 * Adds nothing to the lookup its base class configures except the MDANameAttribute name.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.SS
{
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikSSProjektovaSlozka")]
	public class CiselnikSSProjektovaSlozka : CiselnikSSProjektovaSlozkaGen
	{
	}
}
