/*
 * Sets up a code-list control over cRSPKodyZaznamovaJednotka keyed by id, showing kod and popis in
 * the popup. It passes the cache id unchanged to Init, with no prefix or suffix.
 */
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Ciselniky
{
  [MDANameAttribute("EDSBase:CiselnikRSPKodyZaznamovaJednotka")]
  public class CiselnikRSPKodyZaznamovaJednotka : ciselnikPredek
  {
    public CiselnikRSPKodyZaznamovaJednotka()
      : base()
    {
      this.KeyField = "id";
      this.DisplayField = "kod";
      this.DetailField = "popis";
      this.IDProCache = "cRSPKodyZaznamovaJednotka";
      this.AddPopupColumn("kod", "Kód", 50);
      this.AddPopupColumn("popis", "Popis", 350);
      Init(IDProCache);
    }
  }
}
