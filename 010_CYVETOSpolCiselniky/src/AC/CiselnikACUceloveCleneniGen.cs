/*
 * Sets up a lookup keyed by id that displays kod with nazev as the detail. The popup shows both
 * columns at width 80, and then Init receives cACUceloveCleneni.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;

namespace CYVETO.SpolCiselniky.AC
{
  public class CiselnikACUceloveCleneniGen : AvCiselnik  , AvICiselnik
  {
    public CiselnikACUceloveCleneniGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikACUceloveCleneniGen()
    {
    }

    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "kod";
      this.AddPopupColumn("kod", "Kód", 80);
      DetailField = "nazev";
      this.AddPopupColumn("nazev", "Název", 80);

      this.Init("cACUceloveCleneni");
    }
  }
}
