/*
 * Generated setup for a lookup on the AvCiselnik base, keyed on id and displaying cisloObjednavky
 * as its only popup column. It sets no DetailField or IDProCache before calling Init with
 * cVsObjednavka.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.VS
{
  public class CiselnikVsObjednavkaGen : AvCiselnik, AvICiselnik
  {
    public CiselnikVsObjednavkaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
    : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
    {
    }
    public CiselnikVsObjednavkaGen()
    {
    }
    #region InitializeFromMda
    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "cisloObjednavky";
      AddPopupColumn("cisloObjednavky", "Číslo objednávky", 80);

      Init("cVsObjednavka");
    }
    #endregion
  }
}
