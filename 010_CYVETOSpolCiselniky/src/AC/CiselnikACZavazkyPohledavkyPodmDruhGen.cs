/*
 * Sets up a lookup keyed by id that displays kod with nazev as the detail. Both popup columns are
 * 80 wide. No cache id is set before Init receives cACZavazkyPohledavkyPodmDruh.
 */
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.AC
{
  /// <summary>
  /// Derives from CYVETOCiselnik rather than AvCiselnik.
  /// </summary>
  public class CiselnikACZavazkyPohledavkyPodmDruhGen : CYVETOCiselnik
  {
    public CiselnikACZavazkyPohledavkyPodmDruhGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikACZavazkyPohledavkyPodmDruhGen()
    {
    }

    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "kod";
      this.AddPopupColumn("kod", "Kód", 80);
      DetailField = "nazev";
      this.AddPopupColumn("nazev", "Název", 80);
      this.Init("cACZavazkyPohledavkyPodmDruh");
    }
  }
}
