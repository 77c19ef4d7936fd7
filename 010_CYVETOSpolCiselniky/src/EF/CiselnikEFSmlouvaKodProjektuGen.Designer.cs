using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EF
{
    public partial class CiselnikEFSmlouvaKodProjektuGen : CYVETOCiselnik
    {
        public CiselnikEFSmlouvaKodProjektuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikEFSmlouvaKodProjektuGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kodProjektu";
            this.AddPopupColumn("kodProjektu", "Realizační smlouva", 80);
            this.DetailField = "dodavatel";
            this.AddPopupColumn("dodavatel", "Dodavatel", 80);
            this.AddPopupColumn("cisloSmlouvy", "Číslo smlouvy", 80);
            this.AddPopupColumn("variabilniSymbol", "Variabilní symbol", 80);
            this.AddPopupColumn("specifickySymbol", "Specifický symbol", 80);
            this.AddPopupColumn("druhFaktury", "Druh faktury", 80);
            this.AddPopupColumn("procentoZad", "Zádržné %", 80);
            this.IDProCache = "cEFSmlouva";
            this.Init("cEFSmlouvaCiselnik");
        }

    }
}
