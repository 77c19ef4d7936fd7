/*
 * Configures a picker over project identification rows that shows cisloEDS with polozkaRozpoctova
 * as detail plus nine more budget columns, and adds an opt-in mode that keeps only rows whose
 * pravomocVytvorena is 0. The mode lives in a private flag shared by the setter and the
 * VratRowFilter override: the setter stores the flag, and VratRowFilter appends the condition
 * whenever the flag is set.
 */
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.Sys.XamlPrizpusobeni;
using System.ComponentModel;
using CYVETO.XAMLControls.Custom;
using CYVETO.WinControls.Custom;

namespace CYVETO.SpolCiselniky.RT
{
    /// <summary>
    /// Gen číselníku CiselnikRTProjektIdentifikaceKorunyXML
    /// </summary>
    public class CiselnikRTProjektIdentifikaceKorunyXMLGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikRTProjektIdentifikaceKorunyXMLGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRTProjektIdentifikaceKorunyXMLGen()
        {
        }

        /// <summary>
        /// Voláno Frameworkem v okamžiku inicializace controlu. Uživatel tak může říct
        /// </summary>
        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            // Hodnotove pole
            this.DisplayField = "cisloEDS";
            // pridat sloupec
            this.AddPopupColumn("cisloEDS", "Akce EDS/SMVS", 80);
            // pridat hodnotu
            this.DetailField = "polozkaRozpoctova";
            // pridat sloupec
            this.AddPopupColumn("polozkaRozpoctova", "Kód rozpadu", 80);
            this.AddPopupColumn("paragraf", "Odvětvové třídění", 80);
            this.AddPopupColumn("zdroj", "Zdroj IISSP", 80);
            this.AddPopupColumn("ucel", "Účelovost", 80);
            this.AddPopupColumn("pvs", "PVS", 80);
            this.AddPopupColumn("znakUcelovy", "Účelový znak", 80);
            this.AddPopupColumn("jednotkaUzemni", "Územní jednotka", 80);
            this.AddPopupColumn("jednotkaZaznamova", "Záznamová jednotka", 80);
            this.AddPopupColumn("castka", "Částka", 80);
            this.AddPopupColumn("pravomocVytvorena", "Pravomoc vytvořena", 80);
            // The cache id and the Init source name differ, and Init runs last, after all columns
            // are set.
            this.IDProCache = "cRTProjektIdentifikaceKorunyXML";
            // inicializace
            this.Init("cRTProjektIdentifikaceKorunyXMLCiselnik");
        }
    }
    /// <summary>
    /// Číselník CiselnikRTProjektIdentifikaceKorunyXML
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTProjektIdentifikaceKorunyXML")]
    public class CiselnikRTProjektIdentifikaceKorunyXML : CiselnikRTProjektIdentifikaceKorunyXMLGen
    {
        /// <summary>
        /// Chování při výběru hodnoty, vybere pouze hodnoty s nevytvořenými pravomocemi.
        /// Defaultně vypnuto (false).
        /// </summary>
        [DefaultValue(false)]
        public bool JenNevytvorenePravomoce
        {
            set
            {
                if (value != jenNevytvorenePravomoce)
                {
                    jenNevytvorenePravomoce = value;
                    // Any change of mode empties Key, so a value chosen under the old mode does
                    // not stay selected.
                    this.Key = "";
                    // The filter is rebuilt at once only when turning the mode on and a view
                    // already exists; with no view yet, the flag is just kept for VratRowFilter.
                    if (jenNevytvorenePravomoce && (this.CurrentDataView != null)) this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }
        /// <summary>
        /// Starts off, matching the DefaultValue(false) on the property.
        /// </summary>
        private bool jenNevytvorenePravomoce = false;
        /// <summary>
        /// Přefiltruje data v číselníku podle zadaného omezení.
        /// </summary>
        public override string VratRowFilter()
        {
            string result = base.VratRowFilter();
            if(jenNevytvorenePravomoce)
            {
                // The base filter is joined with and only if it has text. For a base of kod='A'
                // the result is kod='A' and  pravomocVytvorena=0, and for a null or empty base it
                // is just the condition, since adding a string to null yields that string.
                if (result != null && result.Length > 0)
                    result += " and ";
                result += " pravomocVytvorena=0 ";
            }

            return result;
        }
    }
}
