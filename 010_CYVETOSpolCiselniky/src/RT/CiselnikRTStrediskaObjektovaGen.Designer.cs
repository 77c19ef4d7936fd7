using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{
    public partial class CiselnikRTStrediskaObjektovaGen : CYVETOCiselnik
    {
        public CiselnikRTStrediskaObjektovaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRTStrediskaObjektovaGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 80);
            this.DetailField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            this.IDParentTreeView = "cRTStrediskaObjektova_id";
            this.Init("cRTStrediskaObjektova");
        }
    }
}
