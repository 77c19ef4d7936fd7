/*
 * Generated picker whose InitializeFromMDA override sets the key, display and detail fields, a
 * display width of 45, two popup columns and the cache ID. It then calls Init with
 * _eKodyTypuProjektuVazbaDD. Neither constructor configures anything itself.
 */
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky.EDS
{
	/// <summary>
	/// Ukázka, jak poslat číselník do okýnka.
	/// </summary>
	public class CiselnikKodyTypuProjektuVazbaWPFGen : XAMLControls.Custom.CYVETOCiselnik
	{

        #region Constructors

        public CiselnikKodyTypuProjektuVazbaWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikKodyTypuProjektuVazbaWPFGen()
            : base()
        {
        }
        #endregion Constructors

        protected override void InitializeFromMDA()
        {
            // Atributy
            KeyField = "id";
            DisplayWidth = 45;
            DisplayField = "kodTypProjektu";
            AddPopupColumn("kodTypProjektu", "Kód", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 500);
            // IDProCache is set before Init, and its value differs from the name passed to Init.
            IDProCache = "_eKodyTypuProjektuVazba";
            Init("_eKodyTypuProjektuVazbaDD");
        }
	}
}
