using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VPS
{
    public partial class CiselnikVPSVydajDruhGen : CYVETOCiselnik
    {

        public CiselnikVPSVydajDruhGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikVPSVydajDruhGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 20);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 100);
            this.AddPopupColumn("ciselnyKod", "Číselný kód", 20);
            this.AddPopupColumn("typLong", "Typ", 40);
            this.AddPopupColumn("cerpani", "Čerpání", 30);
            this.AddPopupColumn("povolitVytvoreniPlatbyBezZP", "Povolit vytvoření platby bez ZP", 50);
            this.AddPopupColumn("formaLong", "Forma", 50);
            this.AddPopupColumn("platnostOd", "Platnost Od", 30);
            this.AddPopupColumn("platnostDo", "Platnost Do", 30);
            this.IDProCache = "cVPSVydajDruh";
            this.Init("cVPSVydajDruhAgenda");
        }

    }
}
