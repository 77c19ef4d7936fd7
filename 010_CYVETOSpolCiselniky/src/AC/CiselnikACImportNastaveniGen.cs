/*
 * Sets up a lookup keyed by id whose displayed value is organizace, shown in a 500-wide popup
 * column beside cisloStrediska and zdroj. No DetailField is assigned, and PopisekVisible is turned
 * off.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;


namespace CYVETO.SpolCiselniky.AC
{
  /// <summary>
  /// Generovaná třída číselníku
  /// </summary>
  public class CiselnikACImportNastaveniGen : CYVETOCiselnik
  {
    public CiselnikACImportNastaveniGen(string _povoleneOperatory, string _prednastavitOperator,
                               string _hodnotaKPredvyplnen)
      : base(_povoleneOperatory, _prednastavitOperator,
             _hodnotaKPredvyplnen)
    {
    }

    public CiselnikACImportNastaveniGen()
    {     
    }


    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "organizace";
      this.AddPopupColumn("organizace", "Organizace", 500);

      this.AddPopupColumn("cisloStrediska", "Středisko", 80);
      this.AddPopupColumn("zdroj", "Zdroj", 80);

      this.PopisekVisible = false;

      // The cache id cACImportNastaveni differs from the name passed to Init,
      // cACImportNastaveniAgenda, so the two strings must be kept apart when renamed.
      this.IDProCache = "cACImportNastaveni";

      this.Init("cACImportNastaveniAgenda");
    }
  }
}
