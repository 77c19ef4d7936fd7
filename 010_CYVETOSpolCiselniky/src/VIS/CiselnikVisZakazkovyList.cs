using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.VIS
{
    /// <summary>
    /// Gen číselníku <see cref="JalleLia.ss_EDS.CiselnikZakazkovyList"/>
    /// </summary>
    public class CiselnikVisZakazkovyListGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikVisZakazkovyListGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation; configuration is in InitializeFromMDA.
        /// </summary>
        public CiselnikVisZakazkovyListGen()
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
            this.DisplayField = "cisloZL";
            // pridat sloupec
            this.AddPopupColumn("cisloZL", "Číslo ZL", 80);
            // vypnuti popisku
            this.PopisekVisible = false;

            // Cache key; it must be set before Init.
            IDProCache = "cVisZakazkovyList";
            // inicializace
            this.Init("cVisZakazkovyListAgenda");
        }

    }

    /// <summary>
    /// Číselník <see cref="JalleLia.ss_EDS.CiselnikZakazkovyList"/>
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisZakazkovyList")]
    public class CiselnikVisZakazkovyList : CiselnikVisZakazkovyListGen {}
}
