/*
 * Sets up an AvCiselnik lookup over cRTStrediskaNakladova, keyed by id, displaying kod with nazev
 * as detail. The form class overrides InitializeFromMDA to run the base setup and then set Aktual
 * to true. As a result, every instance of the form class gets that setting.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.RT
{
    public class CiselnikRTStrediskaNakladovaProSestavyGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRTStrediskaNakladovaProSestavyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
             {}

        public CiselnikRTStrediskaNakladovaProSestavyGen() : base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 80);
            this.DetailField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            // No IDProCache is set before Init here.
            this.Init("cRTStrediskaNakladova");
        }
    }

    /// <summary>
    /// Implementace třídy CiselnikRTStrediskaNakladovaProSestavy použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTStrediskaNakladovaProSestavy")]
    public class CiselnikRTStrediskaNakladovaProSestavy : CiselnikRTStrediskaNakladovaProSestavyGen
    {
        protected override void InitializeFromMDA()
        {
            // Because base runs first, Init has already been called by the time Aktual is set.
            base.InitializeFromMDA();

            // Vybíráme jen aktuální střediska nákladová - toto chování nelze vynutit zvenku
            this.Aktual = true;
        }

        public CiselnikRTStrediskaNakladovaProSestavy()
        {
        }
    }
}
