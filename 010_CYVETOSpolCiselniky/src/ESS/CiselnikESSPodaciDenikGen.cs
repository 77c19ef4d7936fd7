/*
 * Generated picker whose InitializeFromMDA sets the key, display kod and detail popis, three popup
 * columns and the cache ID cESSPodaciDenik. It then calls Init with cESSPodaciDenikAgenda. The
 * FunkcniMisto subclass calls Init again after this.
 */
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky.ESS
{
	/// <summary>
	/// Ukázka, jak poslat číselník do okýnka.
	/// </summary>
	public class CiselnikESSPodaciDenikGen : XAMLControls.Custom.CYVETOCiselnik
	{

        #region Constructors

        public CiselnikESSPodaciDenikGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikESSPodaciDenikGen()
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
            // formatCJ appears only as a popup column.
            AddPopupColumn("formatCJ", "Formát č.j.", 80);
            IDProCache = "cESSPodaciDenik";
            Init("cESSPodaciDenikAgenda");
        }
	}
}
