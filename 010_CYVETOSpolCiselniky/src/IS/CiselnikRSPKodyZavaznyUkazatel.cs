/*
 * Configures a picker over cRSPKodyZavaznyUkazatelAgenda. Rows are keyed by id and shown by kod,
 * with nazev as the detail field, and the picker is cached as cRSPKodyZavaznyUkazatel. The
 * attributed subclass only adds its MDA name.
 */
using CYVETO.WinControls;

using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Generovaná verze - číselník pro Kódy závazného ukazatele
    /// </summary>
    public class CiselnikRSPKodyZavaznyUkazatelGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Forwards the operator and prefill strings to the base constructor.
        /// </summary>
        public CiselnikRSPKodyZavaznyUkazatelGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPKodyZavaznyUkazatelGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód závazného ukazatele", 80);
            this.DetailField = "nazev";
            this.AddPopupColumn("nazev", "Název závazného ukazatele", 80);

            // The cache id is the Init source name without its Agenda suffix.
            IDProCache = "cRSPKodyZavaznyUkazatel";

            //konfigurace pro AV
            this.Init("cRSPKodyZavaznyUkazatelAgenda");
        }
    }

    /// <summary>
    /// Verze číselníku: Číselník Kódy závazného ukazatele
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyZavaznyUkazatel")]
    public class CiselnikRSPKodyZavaznyUkazatel : CiselnikRSPKodyZavaznyUkazatelGen
	{
    }
}
