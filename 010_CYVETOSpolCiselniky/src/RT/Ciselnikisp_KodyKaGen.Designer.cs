using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{ 
    public partial class Ciselnikisp_KodyKaGen : AvCiselnik, AvICiselnik
    {
        public Ciselnikisp_KodyKaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public Ciselnikisp_KodyKaGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod_ka";
            this.AddPopupColumn("kod_ka", "Kód", 80);
            this.DetailField = "plny_popis";
            this.AddPopupColumn("plny_popis", "Název", 80);
            Init("isp_KodyKa");
        }
    }
}
