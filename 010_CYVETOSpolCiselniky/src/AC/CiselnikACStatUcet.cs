/*
 * Adds a write-only flag that switches the detail column between kodDruhVety and nazevUctu.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.AC
{
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikACStatUcet")]
	public class CiselnikACStatUcet : CiselnikACStatUcetGen
	{
		public bool DruhVetyDoPopisku
		{
		  set
		  {
				if (value)
				{
					this.DetailField = "kodDruhVety";
				  // DisplayWidth is set only on the true branch; setting false later leaves it at
				  // 120.
				  this.DisplayWidth = 120;
				}
				else
				{
					this.DetailField = "nazevUctu";
				}
			}
		}
	}
}
