/*
 * Subclass of CiselnikStredisekVyber whose constructor calls
 * SetWhereForParamPouzitUmisteniMajetku(true) and then SetVsechnyEM.
 */
namespace CYVETO.WinControls.CiselnikyVyber
{
  public class CiselnikStredisekVyberBezViditelnostiEM : CiselnikStredisekVyber
  {
    public CiselnikStredisekVyberBezViditelnostiEM()
    {
      SetWhereForParamPouzitUmisteniMajetku(true);
      SetVsechnyEM();
    }
  }
}
