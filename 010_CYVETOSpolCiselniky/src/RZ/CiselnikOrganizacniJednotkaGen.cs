/*
 * Generated picker whose InitializeFromMDA sets the key, display kodJednotky and detail nazev,
 * adds popup columns for both, and sets the cache ID cOrganizacniJednotka. It calls Init with
 * cOrganizacniJednotkaAgenda last. The constructors configure nothing.
 */
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky.RZ
{
	/// <summary>
	/// Ukázka, jak poslat číselník do okýnka.
	/// </summary>
	public class CiselnikOrganizacniJednotkaGen : XAMLControls.Custom.CYVETOCiselnik
	{

        #region Constructors

        public CiselnikOrganizacniJednotkaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikOrganizacniJednotkaGen()
            : base()
        {
        }
        #endregion Constructors

        protected override void InitializeFromMDA()
        {
            // Atributy
            KeyField = "id";
            DisplayField = "kodJednotky";
            AddPopupColumn("kodJednotky", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);
            // Set before Init, as in the other generated pickers.
            IDProCache = "cOrganizacniJednotka";
            Init("cOrganizacniJednotkaAgenda");
        }
	}
}
