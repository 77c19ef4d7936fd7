/*
 * Holds the base configuration of the vecna skupina picker. Rows are keyed by id and shown by
 * nazev with the description label hidden, arranged as a tree through cParent_id, cached as
 * cERMSSpisovyPlanTreeCiselnik and initialized from cERMSSpisovyPlanAgenda.
 */
using CYVETO.WinControls;
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ERMS
{
    /// <summary>
    /// Generovaná verze: Číselník věcných skupin.
    /// </summary>
    public class CiselnikERMSVecnaSkupinaGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        public CiselnikERMSVecnaSkupinaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikERMSVecnaSkupinaGen()
        {
        }

        protected override void InitializeFromMDA()
        {
			this.KeyField = "id";
            this.DisplayField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            this.PopisekVisible = false;
			// CiselnikERMSVecnaSkupina.UrovneArchivnichObjektu(true) clears this link at run time.
			this.IDParentTreeView = "cParent_id";
			this.IDProCache = "cERMSSpisovyPlanTreeCiselnik";
            //konfigurace pro XAML
            this.Init("cERMSSpisovyPlanAgenda");
        }
    }
}
