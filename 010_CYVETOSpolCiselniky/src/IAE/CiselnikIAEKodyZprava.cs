using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;
using CYVETO.WinControls.Custom;

namespace CYVETO.SpolCiselniky.IAE
{
    /// <summary>
    /// Gen číselníku Číselník IAE kódů pro zprávy
    /// </summary>
    public class CiselnikIAEKodyZpravaGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikIAEKodyZpravaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation. No IDProCache is set here, so the
        /// cache key is left to the base class.
        /// </summary>
        public CiselnikIAEKodyZpravaGen()
        {
        }

        /// <summary>
        /// Voláno Frameworkem v okamžiku inicializace controlu. Uživatel tak může říct

        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Ciselnik
            this.KeyField = "id";
            // Hodnotove pole
            this.DisplayField = "kod";
            // pridat sloupec
            this.AddPopupColumn("kod", "Typ", 80);
            // pridat hodnotu
            this.DetailField = "nazev";
            // pridat sloupec
            this.AddPopupColumn("nazev", "Název", 80);

            // inicializace
            this.Init("cIAEKodyZprava");


        }


       
       
    
    }
    /// <summary>
    /// Číselník IAE kódů pro zprávy
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikIAEKodyZprava")]
    public class CiselnikIAEKodyZprava : CiselnikIAEKodyZpravaGen { }
}
