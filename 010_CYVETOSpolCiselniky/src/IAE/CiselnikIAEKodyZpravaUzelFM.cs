using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IAE
{
  /// <summary>
  /// Číselník kódů zpráv s uzly
  /// </summary>
  [MDANameAttribute("CYVETOSpolCiselniky:CiselnikIAEKodyZpravaUzelFM")]
	public class CiselnikIAEKodyZpravaUzelFM : CiselnikIAEKodyZpravaUzelFMGen
	{
	}
}
