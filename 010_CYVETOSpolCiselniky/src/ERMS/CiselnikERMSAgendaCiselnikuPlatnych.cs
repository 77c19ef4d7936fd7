using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ERMS
{
    /// <summary>
    /// Gen číselníku Agenda ve věcné skupině
    /// </summary>
    public class CiselnikERMSAgendaCiselnikPlatnychGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikERMSAgendaCiselnikPlatnychGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation; configuration is in InitializeFromMDA.
        /// </summary>
        public CiselnikERMSAgendaCiselnikPlatnychGen()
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
            this.AddPopupColumn("nazev", "Agenda", 80);
            // vypnuti popisku
            this.PopisekVisible = false;

            // The cache key is not derived from the Init source name, so any picker using this
            // same key will share these cached rows.
            this.IDProCache = "cERMSAgendaVecnaSkupina";
            
            // inicializace
            this.Init("cERMSAgendaCiselnikPlatnych");


        }
       
    }
    /// <summary>
    /// Číselník <see cref="JalleLia.CiselnikERMSAgendaCiselnikuPlatnych"/>
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSAgendaCiselnikPlatnych")]
    public class CiselnikERMSAgendaCiselnikPlatnych : CiselnikERMSAgendaCiselnikPlatnychGen { }
}
