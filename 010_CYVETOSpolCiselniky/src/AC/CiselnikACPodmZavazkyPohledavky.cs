using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.AC
{
    /// <summary>
    /// Podmíněné závazky a pohledávky.
    /// </summary>
    public class CiselnikACPodmZavazkyPohledavkyGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikACPodmZavazkyPohledavkyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation; configuration is in InitializeFromMDA.
        /// </summary>
        public CiselnikACPodmZavazkyPohledavkyGen()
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
            this.DisplayField = "idPodmZavazkuPohledavky";
            // pridat sloupec
            this.AddPopupColumn("idPodmZavazkuPohledavky", "ID evidence", 80);
            // pridat sloupec
            this.AddPopupColumn("typ", "Typ", 80);
            // pridat sloupec
            this.AddPopupColumn("castkaAktualni", "Částka aktuální", 80);
            // pridat sloupec
            this.AddPopupColumn("datumSplatnostiPredpoklad", "Datum splatnosti", 80);
            // vypnuti popisku
            this.PopisekVisible = false;

            // inicializace
            this.Init("cACPodmZavazkyPohledavky");


        }

    }
    /// <summary>
    /// Číselník <see cref="ss_AC.cACPodmZavazkyPohledavky"/>
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikACPodmZavazkyPohledavky")]
    public class CiselnikACPodmZavazkyPohledavky : CiselnikACPodmZavazkyPohledavkyGen { }
}
