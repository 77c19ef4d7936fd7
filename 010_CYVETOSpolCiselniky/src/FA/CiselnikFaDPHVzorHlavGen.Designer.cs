using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.SpolCiselniky.FA
{
    public partial class CiselnikFaDPHVzorHlavGen : CYVETOCiselnik
    {
        public CiselnikFaDPHVzorHlavGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikFaDPHVzorHlavGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "cisloVzoru";
            this.AddPopupColumn("cisloVzoru", "Číslo vzoru", 100);
            this.IDProCache = "cFaDPHVzorHlav";
            this.Init("cCiselnikFaDPHVzorHlav");
        }
    }
}
