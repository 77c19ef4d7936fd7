using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;
using CYVETO.WinControls.Custom;

namespace CYVETO.SpolCiselniky.IAE
{
    /// <summary>
    /// Gen číselníku Číselník uzlů pro IAE zprávy
    /// </summary>
    public class CiselnikIAEKodyUzelGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikIAEKodyUzelGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation; all configuration is in
        /// InitializeFromMDA.
        /// </summary>
        public CiselnikIAEKodyUzelGen()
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
            this.AddPopupColumn("kod", "Uzel", 80);
            // pridat hodnotu
            this.DetailField = "nazev";
            // pridat sloupec
            this.AddPopupColumn("nazev", "Název", 80);
            // pridat sloupec
            this.AddPopupColumn("endpointSystem", "Systém", 80);

            // Cache key; it must be unique unless sharing cached rows is intended.
            this.IDProCache = "cIAEKodyUzel";

            // inicializace
            this.Init("cIAEKodyUzelAgenda");


        }

    }
    /// <summary>
    /// Číselník Uzlů pro IAE zprávy
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikIAEKodyUzel")]
    public class CiselnikIAEKodyUzel : CiselnikIAEKodyUzelGen { }
}
