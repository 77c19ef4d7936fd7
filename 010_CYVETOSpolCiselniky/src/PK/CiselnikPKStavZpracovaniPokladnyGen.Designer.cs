using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.PK
{ 
    public partial class CiselnikPKStavZpracovaniPokladnyGen : CYVETOCiselnik
    {
        public CiselnikPKStavZpracovaniPokladnyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikPKStavZpracovaniPokladnyGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 50;
            this.DisplayField = "stav";
            this.AddPopupColumn("stav", "Číslo", 30);
            this.DetailField = "nazevStavu";
            this.AddPopupColumn("nazevStavu", "Název stav", 150);
            this.Init("cPKStavZpracovani");
        }

    }
}
