using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{
    public partial class CiselnikRTDruhoveTrideniGen : CYVETOCiselnik
    {
        public CiselnikRTDruhoveTrideniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRTDruhoveTrideniGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 30);
            this.DetailField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            this.IDProCache = "cRTDruhoveTrideni";
            this.Init("cRTDruhoveTrideniAgenda");
        }

    }
}
