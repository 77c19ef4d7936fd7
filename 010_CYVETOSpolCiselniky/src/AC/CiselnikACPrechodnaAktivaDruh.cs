using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.AC
{
    /// <summary>
    /// Gen číselníku Druhy účetních případů 
    /// </summary>
    public class CiselnikACPrechodnaAktivaDruhGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikACPrechodnaAktivaDruhGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation. The name column is given a negative
        /// width of -200, and that value is passed on to AddPopupColumn unchanged.
        /// </summary>
        public CiselnikACPrechodnaAktivaDruhGen()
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
            this.DetailField = "nazev";
            // pridat sloupec
            this.AddPopupColumn("nazev", "Název", -200);

            // inicializace
            this.Init("cACPrechodnaAktivaDruh");


        }

    }
    /// <summary>
    /// Číselník <see cref="CiselnikACPrechodnaAktivaDruh"/>
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikACPrechodnaAktivaDruh")]
    public class CiselnikACPrechodnaAktivaDruh : CiselnikACPrechodnaAktivaDruhGen { }
}
