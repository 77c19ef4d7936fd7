using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{
    public partial class CiselnikRTStrediskaNakladovaGen : CYVETOCiselnik
    {

        public CiselnikRTStrediskaNakladovaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRTStrediskaNakladovaGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 80);
            this.DetailField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            this.Init("cRTStrediskaNakladova");
        }
    }
}
