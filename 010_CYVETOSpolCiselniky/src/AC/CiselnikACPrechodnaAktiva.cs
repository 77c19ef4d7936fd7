using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.AC
{
    /// <summary>
    /// Gen číselníku Seznam účetních případů k zaúčtování
    /// </summary>
    public class CiselnikACPrechodnaAktivaGen : CYVETOCiselnik
    {

        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikACPrechodnaAktivaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor for framework creation; configuration is in InitializeFromMDA.
        /// </summary>
        public CiselnikACPrechodnaAktivaGen()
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
            this.DisplayField = "kurzPreuctovaniCena";
            // pridat sloupec
            this.AddPopupColumn("kurzPreuctovaniCena", "ID evidence", 80);
            // pridat sloupec
            this.AddPopupColumn("typ", "Typ", 80);
            // pridat sloupec
            this.AddPopupColumn("castkaPredpoklad", "Částka předdokladu", 80);
            // pridat sloupec
            this.AddPopupColumn("datumSplatnostiPredpoklad", "Datum splatnosti předdokladu", 80);
            // vypnuti popisku
            this.PopisekVisible = false;

            // Cache key; pickers using the same key share the cached rows.
            IDProCache = "cACPrechodnaAktiva";

            // inicializace
            this.Init("cACPrechodnaAktivaAgenda");
        }

    }

    /// <summary>
    /// Číselník <see cref="ss_AC.cACPrechodnaAktiva"/>
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikACPrechodnaAktiva")]
    public class CiselnikACPrechodnaAktiva : CiselnikACPrechodnaAktivaGen { }
}
