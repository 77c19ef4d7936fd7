using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.AC
{
    /// <summary>
    /// Gen číselníku Číselník kalkulačních druhů pohybů
    /// </summary>
    public class CiselnikACDruhPohybuGen : AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikACDruhPohybuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation. This Gen class has no concrete
        /// subclass registered here.
        /// </summary>
        public CiselnikACDruhPohybuGen()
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
            this.AddPopupColumn("nazev", "Název", 80);

            // Cache key; pickers using the same key share the cached rows.
            this.IDProCache = "cACDruhPohybu";

            // inicializace
            Init("cACDruhPohybuCiselnik");

        }
       
    }
}
