/*
 * Configures a selection control bound to one data source. InitializeFromMDA names the key,
 * display and detail columns, and adds a popup column for each of the last two. It then sets the
 * cache identifier and finally calls Init with the source name. The attributed subclass inherits
 * all of this unchanged and is the type registered under its MDA name.
 */
namespace CYVETO.SpolCiselniky.DMS
{
    public class CiselnikDMSTypUlozisteGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikDMSTypUlozisteGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikDMSTypUlozisteGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);

            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);

            IDProCache = "cDMSTypUloziste";

            // Init comes after every field and popup column assignment above.
            Init("cDMSTypUlozisteAgenda");

        }
    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikDMSTypUloziste")]
    public class CiselnikDMSTypUloziste : CiselnikDMSTypUlozisteGen
    {

    }
}
