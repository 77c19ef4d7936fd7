using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.SpolCiselniky.EM
{
    public partial class CiselnikKartaMajetkuHistorieGen : AvCiselnik, AvICiselnik
    {
        public CiselnikKartaMajetkuHistorieGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikKartaMajetkuHistorieGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "invCislo";
            this.AddPopupColumn("invCislo", "Inventární číslo", 80);
            this.DetailField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            this.AddPopupColumn("prefix", "Prefix", 80);
            this.AddPopupColumn("poradoveCisloZmeny", "Pořadové číslo změny", 80);
            this.AddPopupColumn("cas", "Čas", 80);
            this.AddPopupColumn("property", "Property", 80);
            this.IDProCache = "cKartaMajetku";
            Init("cKartaMajetkuHistorieCiselnik");
        }

    }
}
