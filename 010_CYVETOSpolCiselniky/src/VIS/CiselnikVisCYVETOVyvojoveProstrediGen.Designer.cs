using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    public partial class CiselnikVisCYVETOVyvojoveProstrediGen : CYVETOCiselnik
    {

        public CiselnikVisCYVETOVyvojoveProstrediGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikVisCYVETOVyvojoveProstrediGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 100;
            this.DisplayField = "nazev";
            this.AddPopupColumn("nazev", "Název", 100);
            this.PopisekVisible = false;
            this.Init("cVisCYVETOVyvojoveProstredi");
        }

    }
}
