using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EF
{
    public partial class CiselnikEFSmlouvaDodavatelGen : CYVETOCiselnik
    {
        public CiselnikEFSmlouvaDodavatelGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikEFSmlouvaDodavatelGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "dodavatel";
            this.AddPopupColumn("dodavatel", "Dodavatel", 120);
            this.DetailField = "ico";
            this.AddPopupColumn("ico", "IČO", 80);
            this.IDProCache = "cEFSmlouva";
            this.Init("cEFSmlouvaDodavateleDoCiselniku");
        }

    }
}
