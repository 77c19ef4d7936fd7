/*
 * Subclass of CiselnikStredisekVyber whose constructor calls
 * SetWhereForParamPouzitUmisteniMajetku(true).
 */
namespace CYVETO.WinControls.CiselnikyVyber
{
  public class CiselnikStredisekVyberEM : CiselnikStredisekVyber
  {
    public CiselnikStredisekVyberEM()
    {
      SetWhereForParamPouzitUmisteniMajetku(true);
    }
  }
}
