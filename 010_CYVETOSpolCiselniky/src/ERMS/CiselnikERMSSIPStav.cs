using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ERMS
{
    /// <summary>
    /// Gen číselníku <see cref="JalleLia.CiselnikERMSSIPStav"/>
    /// </summary>
    public class CiselnikERMSSIPStavGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikERMSSIPStavGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation; all configuration is in
        /// InitializeFromMDA.
        /// </summary>
        public CiselnikERMSSIPStavGen()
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
            this.DisplayField = "nazev";
            // pridat sloupec
            this.AddPopupColumn("nazev", "Stav název", 80);
            // vypnuti popisku
            this.PopisekVisible = false;

            // inicializace
            this.Init("cERMSSIPStav");


        }

    }
    /// <summary>
    /// Číselník <see cref="JalleLia.CiselnikERMSSIPStav"/>
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSSIPStav")]
    public class CiselnikERMSSIPStav : CiselnikERMSSIPStavGen { }
}
