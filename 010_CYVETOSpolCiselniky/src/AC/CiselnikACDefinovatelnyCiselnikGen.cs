/*
 * Sets up a lookup control keyed by the id column, showing kod with nazev as the detail. The popup
 * lists kod, nazev and popis, each at width 80. Fields and columns are assigned before Init
 * receives cACDefinovatelnyCiselnik.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;

namespace CYVETO.SpolCiselniky.AC
{
  public class CiselnikACDefinovatelnyCiselnikGen : AvCiselnik  , AvICiselnik
  {
    /// <summary>
    /// Forwards all three arguments unchanged to the base constructor.
    /// </summary>
    public CiselnikACDefinovatelnyCiselnikGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikACDefinovatelnyCiselnikGen()
    {
    }

    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "kod";
      this.AddPopupColumn("kod", "Kód", 80);
      DetailField = "nazev";
      this.AddPopupColumn("nazev", "Název", 80);
      this.AddPopupColumn("popis", "Popis", 80);

      this.Init("cACDefinovatelnyCiselnik");
    }
  }
}
