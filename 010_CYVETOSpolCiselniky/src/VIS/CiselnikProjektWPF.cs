using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.VIS
{
    /// <summary>
    /// Gen číselníku Projekt.
    /// </summary>
    public class CiselnikProjektWPFGen : CYVETOCiselnik
    {

        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikProjektWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation. Popup column headers here are empty
        /// strings.
        /// </summary>
        public CiselnikProjektWPFGen()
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
            this.DisplayWidth = 75;
            // The displayed value is the project code, shown at width 75.
            this.DisplayField = "kodProjektu";
            // pridat sloupec
            this.AddPopupColumn("kodProjektu", "", 80);
            // pridat hodnotu
            this.DetailField = "nazev";
            // pridat sloupec
            this.AddPopupColumn("nazev", "", 80);
            // inicializace
            this.Init("cProjekt");
        }
    }

    /// <summary>
    /// Číselník <see cref="JalleLia.cProjekt"/>
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikProjektWPF")]
    public class CiselnikProjektWPF : CiselnikProjektWPFGen { }
}
