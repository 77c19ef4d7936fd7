/*
 * Sets up a code-list control over cRSPKodyUcel keyed by id, showing kod and popis. It passes the
 * cache id unchanged to Init, with no prefix or suffix.
 */
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Ciselniky
{
  [MDANameAttribute("EDSBase:CiselnikRSPKodyUcel")]
  public class CiselnikRSPKodyUcel : ciselnikPredek
  {
    public CiselnikRSPKodyUcel()
      : base()
    {
      this.KeyField = "id";
      this.DisplayField = "kod";
      this.DetailField = "popis";
      this.IDProCache = "cRSPKodyUcel";
      this.AddPopupColumn("kod", "Kód", 50);
      this.AddPopupColumn("popis", "Popis", 350);
      Init(IDProCache);
    }
  }
}
