using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    public partial class CiselnikVisCYVETOProstrediGen : CYVETOCiselnik
    {
        public CiselnikVisCYVETOProstrediGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikVisCYVETOProstrediGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 120;
            this.DisplayField = "nazev";
            this.AddPopupColumn("nazev", "Název prostředí", 300);
            this.IDProCache = "cVisCYVETOProstredi";
            this.Init("cVisCYVETOProstrediAgenda");
        }
    }
}
