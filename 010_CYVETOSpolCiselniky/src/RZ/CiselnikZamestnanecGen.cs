/*
 * Generated setup for a lookup built on AvCiselnik and AvICiselnik instead of CYVETOCiselnik. It
 * is keyed on id, displays osobniCislo with jmeno as its detail, and caches under cZamestnanec.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.RZ
{
  public class CiselnikZamestnanecGen : AvCiselnik, AvICiselnik
  {
    public CiselnikZamestnanecGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
    : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
    {
    }
    public CiselnikZamestnanecGen()
    {
    }
    #region InitializeFromMda
    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "osobniCislo";
      AddPopupColumn("osobniCislo", "Osobní číslo", 80);
      DetailField = "jmeno";
      AddPopupColumn("jmeno", "Jméno", 80);
      // prijmeni, kodUtvaru and nazevUtvaru are popup-only columns; none of them is bound to
      // DisplayField or DetailField.
      AddPopupColumn("prijmeni", "Příjmení", 80);
      AddPopupColumn("kodUtvaru", "Kód útvaru", 80);
      AddPopupColumn("nazevUtvaru", "Název útvaru", 80);
      IDProCache = "cZamestnanec";
      Init("cZamestnanecCiselnik");
    }
    #endregion
  }
}
