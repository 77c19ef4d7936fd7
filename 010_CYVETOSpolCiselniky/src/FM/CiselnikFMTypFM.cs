using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.FM
{
    /// <summary>
    /// Gen číselníku typy finančních měr
    /// </summary>
    public class CiselnikFMTypFMGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikFMTypFMGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation; configuration is in InitializeFromMDA.
        /// </summary>
        public CiselnikFMTypFMGen()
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

            // inicializace
            this.Init("cFMTypFM");


        }

    }
    /// <summary>
    /// Číselník <see cref="JalleLia.CiselnikFMTypFM"/>
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikFMTypFM")]
    public class CiselnikFMTypFM : CiselnikFMTypFMGen { }
}
