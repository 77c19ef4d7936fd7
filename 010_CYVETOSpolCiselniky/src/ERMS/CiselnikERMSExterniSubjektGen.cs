/*
 * Configures a selection control that shows nazevNeboJmeno as its display value and adresaInLine
 * as its detail. Both are also listed in the popup at width 80. The cache identifier differs from
 * the source name passed to Init. The attributed subclass only carries the MDA name.
 */
namespace CYVETO.SpolCiselniky.ERMS
{
    public class CiselnikERMSExterniSubjektGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikERMSExterniSubjektGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikERMSExterniSubjektGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            
            DisplayField = "nazevNeboJmeno";
            AddPopupColumn("nazevNeboJmeno", "Název / Jméno", 80);

            DetailField = "adresaInLine";
            AddPopupColumn("adresaInLine", "Adresa", 80);

            IDProCache = "cERMSExterniSubjekt";

            // Init is last, after the cache identifier has been assigned.
            Init("cERMSExterniSubjektAgenda");

        }


    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSExterniSubjekt")]
    public class CiselnikERMSExterniSubjekt : CiselnikERMSExterniSubjektGen
    {
        
    }
}
