using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EM
{
    /// <summary>
    /// Gen číselníku <see cref="JalleLia.tEMDefUcto"/>
    /// </summary>
    public class CiselnikEMDefiniceUctovaniGen : CYVETOCiselnik
    {

        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikEMDefiniceUctovaniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation; configuration is in InitializeFromMDA.
        /// </summary>
        public CiselnikEMDefiniceUctovaniGen()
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
            this.AddPopupColumn("kod", "Kód", 80);
            // pridat hodnotu
            this.DetailField = "popis";
            // pridat sloupec
            this.AddPopupColumn("popis", "Popis", 80);

            // Cache key; it must be set before Init.
            this.IDProCache = "cEMDefiniceUctovani";
            
            // inicializace
            this.Init("cEMDefiniceUctovaniAgenda");


        }

    }
    /// <summary>
    /// Číselník <see cref="JalleLia.CiselnikEMDefiniceUctovani"/>
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikEMDefiniceUctovani")]
    public class CiselnikEMDefiniceUctovani : CiselnikEMDefiniceUctovaniGen { }
}
