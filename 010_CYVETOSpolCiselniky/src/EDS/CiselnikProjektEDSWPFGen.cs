/*
 * Generated picker whose InitializeFromMDA sets the key, display cisloEDS and detail nazev, four
 * popup columns and the _eProjekt cache ID. It then calls Init with _eProjektCiselnik. The
 * constructors configure nothing; DbView loading and the width of 100 come from the subclass.
 */
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky.EDS
{
	/// <summary>
	/// Ukázka, jak poslat číselník do okýnka.
	/// </summary>
	public class CiselnikProjektEDSWPFGen : XAMLControls.Custom.CYVETOCiselnik
	{
        #region Constructors

        public CiselnikProjektEDSWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikProjektEDSWPFGen() : base()
        {
        }
        #endregion Constructors

        protected override void InitializeFromMDA()
        {
            // Atributy
            KeyField = "id";
            DisplayField = "cisloEDS";
            AddPopupColumn("cisloEDS", "Ident. číslo EDS", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);
            // cisloZadosti and strukturalniFond are added only as popup columns, not as the
            // display or detail field.
            AddPopupColumn("cisloZadosti", "Číslo žádosti", 80);
            AddPopupColumn("strukturalniFond", "Ident. číslo EIS", 80);
            IDProCache = "_eProjekt";
            Init("_eProjektCiselnik");
        }
	}
}
