/*
 * Subclass of CiselnikStredisekVyber whose constructor immediately calls the base PripojData(null,
 * 2, true, true).
 */
namespace CYVETO.WinControls.CiselnikyVyber
{
  public class CiselnikStredisekVyberBezViditelnosti : CiselnikStredisekVyber
  {
    public CiselnikStredisekVyberBezViditelnosti()
    {
      PripojData(null, 2, true, true);
    }
  }
}
