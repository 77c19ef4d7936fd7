using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ERMS
{
  /// <summary>
  /// Číselník úrovní pravidel podle směrnice
  /// </summary>
  [MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSUrovenPravidla")]
  public class CiselnikERMSUrovenPravidla : CiselnikERMSUrovenPravidlaGen
  {
  }
}
