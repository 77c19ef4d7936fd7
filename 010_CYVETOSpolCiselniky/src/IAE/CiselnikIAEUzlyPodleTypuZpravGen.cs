/*
 * Sets up a node lookup keyed by id that displays uzelKod with uzelNazev as the detail. Both popup
 * columns are 80 wide. The same name, cIAEUzlyPodleTypuZprav, serves as both the cache id and the
 * Init source.
 */
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.IAE
{
  public class CiselnikIAEUzlyPodleTypuZpravGen : CYVETOCiselnik
  {
    /// <summary>
    /// Forwards all three arguments unchanged to the base constructor.
    /// </summary>
    public CiselnikIAEUzlyPodleTypuZpravGen(string _povoleneOperatory, string _prednastavitOperator,
                           string _hodnotaKPredvyplnen)
      : base(_povoleneOperatory, _prednastavitOperator,
             _hodnotaKPredvyplnen)
    {
    }
		public CiselnikIAEUzlyPodleTypuZpravGen()
		{
		}


		protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "uzelKod";
      this.AddPopupColumn("uzelKod", "Kód", 80);
      DetailField = "uzelNazev";
      this.AddPopupColumn("uzelNazev", "Název", 80);
      // Uses its own cache id, matching its Init
      // source.
      this.IDProCache = "cIAEUzlyPodleTypuZprav";
      this.Init("cIAEUzlyPodleTypuZprav");
		}
  }
}
