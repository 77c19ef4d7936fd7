using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EM
{
    public partial class CiselnikEMInterniKSDGen : CYVETOCiselnik
    {

        public CiselnikEMInterniKSDGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikEMInterniKSDGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 30);
            this.DetailField = "text";
            this.AddPopupColumn("text", "Text", 80);
            this.AddPopupColumn("uzivatelskyText", "Popis", 150);
            this.Init("cInterniKSD");
        }
    }
}
