/*
 * Generated picker whose InitializeFromMDA sets the key and display nazevVecnaSkupina, adds one
 * popup column, turns PopisekVisible off and sets the cache ID cERMSSpisovyPlanTreeCiselnik. It
 * then calls Init with cERMSSpisovyPlanAgenda. The constructors configure nothing.
 */
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky.ERMS
{
	/// <summary>
	/// Ukázka, jak poslat číselník do okýnka.
	/// </summary>
	public class CiselnikERMSVecnaSkupinaArchivniUrovneGen : XAMLControls.Custom.CYVETOCiselnik
	{

        #region Constructors

        public CiselnikERMSVecnaSkupinaArchivniUrovneGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikERMSVecnaSkupinaArchivniUrovneGen()
            : base()
        {
        }
        #endregion Constructors

        protected override void InitializeFromMDA()
        {
            // Atributy
            KeyField = "id";
            DisplayField = "nazevVecnaSkupina";
            AddPopupColumn("nazevVecnaSkupina", "Název", 80);
            // No DetailField is assigned in this picker, and PopisekVisible is switched off
            // alongside that.
            PopisekVisible = false;
            IDProCache = "cERMSSpisovyPlanTreeCiselnik";
            Init("cERMSSpisovyPlanAgenda");
        }
	}
}
