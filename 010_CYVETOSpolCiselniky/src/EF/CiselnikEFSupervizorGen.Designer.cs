using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.SpolCiselniky.EF
{  
    public partial class CiselnikEFSupervizorGen : CYVETOCiselnik
    {
        public CiselnikEFSupervizorGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikEFSupervizorGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "nazev";
            this.AddPopupColumn("nazev", "Název", 140);
            this.DetailField = "ico";
            this.AddPopupColumn("ico", "IČO", 100);
            this.IDProCache = "cEFSupervizor";
            this.Init("cEFSupervizorCiselnik");
        }

    }
}
