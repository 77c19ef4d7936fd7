using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    public partial class CiselnikRSPMigraceDatGen : CYVETOCiselnik
    {
        public CiselnikRSPMigraceDatGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPMigraceDatGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "typMigrace";
            this.AddPopupColumn("typMigrace", "Typ migrace", 80);
            this.DetailField = "typSouboru";
            this.AddPopupColumn("typSouboru", "Typ souboru", 80);
            this.AddPopupColumn("prenosWebSluzbou", "Přenos přes webovou službu", 80);
            this.AddPopupColumn("druhMigrace", "Druh migrace", 80);
            this.Init("cRSPMigraceDat");
        }
    }
}
