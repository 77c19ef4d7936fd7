using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.AC
{
    /// <summary>
    /// Závazky a pohledávky.
    /// </summary>
    public class CiselnikACZavazkyPohledavkyGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikACZavazkyPohledavkyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation; configuration is in InitializeFromMDA.
        /// </summary>
        public CiselnikACZavazkyPohledavkyGen()
        {
        }
        /// <summary>
        /// Voláno Frameworkem v okamžiku inicializace controlu.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Ciselnik
            this.KeyField = "id";
            // Hodnotove pole
            this.DisplayField = "idZavazkuPohledavky";
            // pridat sloupec
            this.AddPopupColumn("idZavazkuPohledavky", "ID evidence", 80);
            // pridat sloupec
            this.AddPopupColumn("typ", "Typ", 80);
            // pridat sloupec
            this.AddPopupColumn("castkaAktualni", "Částka aktuální", 80);
            // pridat sloupec
            this.AddPopupColumn("datumSplatnosti", "Datum splatnosti", 80);
            // vypnuti popisku
            this.PopisekVisible = false;

            // inicializace
            this.Init("cACZavazkyPohledavky");
        }

    }
    /// <summary>
    /// Číselník závazků a pohledávek
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikACZavazkyPohledavky")]
    public class CiselnikACZavazkyPohledavky : CiselnikACZavazkyPohledavkyGen
    {
        /// <summary>
        /// The loading mode is set in the constructor, so it is already in place before the
        /// framework initialises the picker.
        /// </summary>
        public CiselnikACZavazkyPohledavky()
        {
            // The rows are loaded only when the popup is first opened, not when the picker is
            // created.
            ZpusobNacteni = CYVETOCiselnik.ZpusobNacteniEnum.AzPriOtevreni;
        }
    }
}
