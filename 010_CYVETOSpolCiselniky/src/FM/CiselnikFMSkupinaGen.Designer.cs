using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.SpolCiselniky.FM
{  
    public partial class CiselnikFMSkupinaGen : CYVETOCiselnik
    {
        public CiselnikFMSkupinaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikFMSkupinaGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 96;
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 30);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 80);
            this.AddPopupColumn("cisloSkupiny", "Číslo skupiny", 30);
            this.IDProCache = "cFMSkupina";
            this.Init("cFMSkupinaAgenda");
        }

    }
}
