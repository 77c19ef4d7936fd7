using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.SpolCiselniky.VIS
{  
    public partial class CiselnikVisKategorieUkoluGen : CYVETOCiselnik
    {
        public CiselnikVisKategorieUkoluGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikVisKategorieUkoluGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 170;
            this.DisplayField = "hodnota";
            this.AddPopupColumn("hodnota", "Hodnota", 50);
            this.DetailField = "poznamka";
            this.AddPopupColumn("poznamka", "Poznámka", 50);
            this.Init("cVisKategorieUkolu");
        }

    }
}
