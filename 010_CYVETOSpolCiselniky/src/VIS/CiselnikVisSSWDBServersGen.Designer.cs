using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    public partial class CiselnikVisSSWDBServersGen : CYVETOCiselnik
    {

        public CiselnikVisSSWDBServersGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikVisSSWDBServersGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 200;
            this.DisplayField = "nazev";
            this.AddPopupColumn("nazev", "Název", 450);
            this.DetailField = "poznamka";
            this.AddPopupColumn("poznamka", "Poznámka", 450);
            this.IDProCache = "cVisSSWDBServers";
            this.Init("cVisSSWDBServersAgenda");
        }

    }
}
