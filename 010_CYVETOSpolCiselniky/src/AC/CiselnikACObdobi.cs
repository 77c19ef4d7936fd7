/*
 * Adds a write-only flag that filters the obdobi values through Where.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.AC
{
  [MDANameAttribute("CYVETOSpolCiselniky:CiselnikACObdobi")]
	public class CiselnikACObdobi : CiselnikACObdobiGen
	{
  
		public bool Bez13a14Obdobi
		{
			set
			{
				// True excludes obdobi values ending in 13 or 14. False sets Where to null, which
				// also drops any condition other code had put there.
				if (value)
					this.Where = " (obdobi not like '%13' and obdobi not like '%14') ";  
				else
					this.Where = null;
			}
		}
	}
}
