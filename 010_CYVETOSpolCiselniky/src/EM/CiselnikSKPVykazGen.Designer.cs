using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.SpolCiselniky.EM
{
    public partial class CiselnikSKPVykazGen : CYVETOCiselnik
    {

        public CiselnikSKPVykazGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikSKPVykazGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 60);
            this.DetailField = "text";
            this.AddPopupColumn("text", "Popis", 180);
            this.Init("cSKPVykaz");
        }

    }
}
