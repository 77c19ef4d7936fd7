using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.SpolCiselniky.EM
{
    public partial class CiselnikEMOdpisovaSkupinaGen : CYVETOCiselnik
    {

        public CiselnikEMOdpisovaSkupinaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikEMOdpisovaSkupinaGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 2);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 150);
            this.AddPopupColumn("pocetLet", "Počet let", 150);
            this.IDProCache = "cEmOdpisovaSkupina";
            this.Init("cEMOdpisovaSkupina");
        }

    }
}
