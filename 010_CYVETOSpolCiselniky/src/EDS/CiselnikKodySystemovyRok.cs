using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Gen číselníku <see cref="CiselnikKodySystemovyRok"/>
    /// </summary>
    public class CiselnikKodySystemovyRokGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikKodySystemovyRokGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation; configuration is in InitializeFromMDA.
        /// </summary>
        public CiselnikKodySystemovyRokGen()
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
            this.DisplayField = "rok";
            // pridat sloupec
            this.AddPopupColumn("rok", "Rok", 80);
            // pridat hodnotu
            this.DetailField = "stav";
            // pridat sloupec
            this.AddPopupColumn("stav", "Stav", 80);
            // inicializace
            this.Init("_eKodySystemovyRok");


        }

    }
    /// <summary>
    /// Číselník systémových roků
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodySystemovyRok")]
    public class CiselnikKodySystemovyRok : CiselnikKodySystemovyRokGen 
    {
        /// <summary>
        /// Any use of this picker fails as soon as its controls are adjusted; the message sends
        /// callers to the EDSBASE picker of the same name.
        /// </summary>
        protected override void AdjustControls()
        {
            // The exception is deliberate and stops the picker from being shown at all.
            throw new System.Exception("tento číselník nepoužívat, použít stejnojmený z EDSBASE!");
        }
    }
}
