namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Účelový znak, kód ze skupiny ošetřovaných nákladů (nemocnice). 
    /// </summary>
    public class CiselnikKodyUcelovyZnakWPFGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikKodyUcelovyZnakWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikKodyUcelovyZnakWPFGen()
        { }

        /// <summary>
        /// Sets up columns, key and data source. Init comes last because it runs with the fields
        /// already assigned.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // The stored value is the row id, not the shown code.
            KeyField = "id";

            DisplayWidth = 70;
            // The short code shows in the box and the description shows beside it as detail.
            DisplayField = "kodUcelovyZnak";
            AddPopupColumn("kodUcelovyZnak", "Kód", 50);

            DetailField = "popisUcelovehoZnaku";
            AddPopupColumn("popisUcelovehoZnaku", "Popis", 350);
            AddPopupColumn("kod_ka", "Kapitola", 50);

            // Key under which loaded rows are cached; other controls using the same key share one
            // cache.
            IDProCache = "_eKodyUcelovyZnak";

            // Data source name; must run after the fields above are set.
            Init("_eKodyUcelovyZnakDD");
        }


        
        
    }

    /// <summary>
    /// Účelový znak, kód ze skupiny ošetřovaných nákladů (nemocnice). 
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyUcelovyZnakWPF")]
    public class CiselnikKodyUcelovyZnakWPF : CiselnikKodyUcelovyZnakWPFGen
    {
        
    }
}
