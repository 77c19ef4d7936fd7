/*
 * Generated picker whose InitializeFromMDA uses jmeno as the display field and stavLong as the
 * detail field. It adds popup columns for jmeno, stavLong and typLong, sets the cache ID
 * cESSKomponenta, and calls Init with cESSKomponentaSouborCiselnik. The constructors configure
 * nothing.
 */
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky.ESS
{
	/// <summary>
	/// Ukázka, jak poslat číselník do okýnka.
	/// </summary>
	public class CiselnikESSKomponentaSouborGen : XAMLControls.Custom.CYVETOCiselnik
	{

        #region Constructors

        public CiselnikESSKomponentaSouborGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikESSKomponentaSouborGen()
            : base()
        {
        }
        #endregion Constructors

        protected override void InitializeFromMDA()
        {
            // Atributy
            KeyField = "id";
            DisplayField = "jmeno";
            AddPopupColumn("jmeno", "Název souboru", 80);
            DetailField = "stavLong";
            AddPopupColumn("stavLong", "Stav", 80);
            // typLong appears only as a popup column, not as the display or detail field.
            AddPopupColumn("typLong", "Typ", 80);
            IDProCache = "cESSKomponenta";
            Init("cESSKomponentaSouborCiselnik");
        }
	}
}
