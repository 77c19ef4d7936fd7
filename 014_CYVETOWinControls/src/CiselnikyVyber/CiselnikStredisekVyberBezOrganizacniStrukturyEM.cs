/*
 * Subclass of CiselnikStredisekVyber whose constructor calls
 * SetWhereForParamPouzitUmisteniMajetku(false) once.
 */
namespace CYVETO.WinControls.CiselnikyVyber
{
  public class CiselnikStredisekVyberBezOrganizacniStrukturyEM : CiselnikStredisekVyber
  {
    public CiselnikStredisekVyberBezOrganizacniStrukturyEM()
    {
      SetWhereForParamPouzitUmisteniMajetku(false);
    }
  }
}
