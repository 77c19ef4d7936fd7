/*
 * Generated picker whose InitializeFromMDA sets the key, display kod and detail popis, adds popup
 * columns for those and for agenda, then calls Init with cVisGcDokument. No IDProCache is set, and
 * the constructors configure nothing.
 */
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
	/// <summary>
	/// Ukázka, jak poslat číselník do okýnka.
	/// </summary>
	public class CiselnikVisGcDokumentGen : XAMLControls.Custom.CYVETOCiselnik
	{

        #region Constructors

        public CiselnikVisGcDokumentGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikVisGcDokumentGen()
            : base()
        {
        }
        #endregion Constructors

        protected override void InitializeFromMDA()
        {
            // Atributy
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);
            // agenda appears only as a popup column, not as the display or detail field.
            AddPopupColumn("agenda", "Agenda", 80);
            Init("cVisGcDokument");
        }
	}
}
