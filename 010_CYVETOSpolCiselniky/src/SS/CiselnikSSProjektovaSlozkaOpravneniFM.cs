/*
 * Reuses the base configuration but overrides the key column.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.SS
{
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikSSProjektovaSlozkaOpravneniFM")]
	public class CiselnikSSProjektovaSlozkaOpravneniFM : CiselnikSSProjektovaSlozkaOpravneniFMGen
	{
		protected override void InitializeFromMDA()
		{
			base.InitializeFromMDA();
			// Runs after the base, so this key replaces id; Key values are then
			// cSSProjektovaSlozka_id values.
			KeyField = "cSSProjektovaSlozka_id";
		}
	}
}
