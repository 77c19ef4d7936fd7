/*
 * Configures a picker over cRSPKodyOdvetvoveTrideniAgenda. Rows are keyed by id and shown by kod,
 * with nazev as the detail field, and the picker is cached as cRSPKodyOdvetvoveTrideni. The
 * attributed subclass only adds its MDA name.
 */
using CYVETO.WinControls;

using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Generovaná verze - číselník pro Kódy odvětového třídění
    /// </summary>
    public class CiselnikRSPKodyOdvetvoveTrideniGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Passes the three strings unchanged to the base constructor.
        /// </summary>
        public CiselnikRSPKodyOdvetvoveTrideniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPKodyOdvetvoveTrideniGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód odvětví", 80);
            this.DetailField = "nazev";
            // The detail column is captioned Název paragrafu, although the bound field is nazev.
            this.AddPopupColumn("nazev", "Název paragrafu", 80);

            // The cache id drops the Agenda suffix of the Init source.
            IDProCache = "cRSPKodyOdvetvoveTrideni";

            //konfigurace pro AV
            this.Init("cRSPKodyOdvetvoveTrideniAgenda");
        }
    }

    /// <summary>
    /// Verze číselníku: Číselník Kódy odvětového třídění
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyOdvetvoveTrideni")]
    public class CiselnikRSPKodyOdvetvoveTrideni : CiselnikRSPKodyOdvetvoveTrideniGen
	{
    }
}
