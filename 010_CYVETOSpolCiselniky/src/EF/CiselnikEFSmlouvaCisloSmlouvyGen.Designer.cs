using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EF
{
    public partial class CiselnikEFSmlouvaCisloSmlouvyGen : CYVETOCiselnik
    {
        public CiselnikEFSmlouvaCisloSmlouvyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikEFSmlouvaCisloSmlouvyGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "cisloSmlouvy";
            this.AddPopupColumn("cisloSmlouvy", "Číslo smlouvy", 80);
            this.DetailField = "dodavatel";
            this.AddPopupColumn("dodavatel", "Dodavatel", 80);
            this.AddPopupColumn("cisPartnera", "Číslo partnera", 80);
            this.AddPopupColumn("kodProjektu", "Realizační smlouva", 80);
            this.AddPopupColumn("variabilniSymbol", "Variabilní symbol", 80);
            this.AddPopupColumn("specifickySymbol", "Specifický symbol", 80);
            this.IDProCache = "cEFSmlouva";
            this.Init("cEFSmlouvaCiselnik");
        }

    }
}
