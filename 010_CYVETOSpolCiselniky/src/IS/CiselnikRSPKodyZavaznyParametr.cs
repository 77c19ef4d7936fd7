/*
 * Configures a picker over cRSPKodyZavaznyParametrAgenda. Rows are keyed by id and shown by kod,
 * with nazev as the detail field, and the picker is cached as cRSPKodyZavaznyParametr. The
 * attributed subclass only adds its MDA name.
 */
using CYVETO.WinControls;

using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Generovaná verze - číselník pro Kódy závazného parametru
    /// </summary>
    public class CiselnikRSPKodyZavaznyParametrGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Forwards the operator and prefill strings to the base constructor.
        /// </summary>
        public CiselnikRSPKodyZavaznyParametrGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPKodyZavaznyParametrGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód závazného parametru", 80);
            this.DetailField = "nazev";
            this.AddPopupColumn("nazev", "Název závazného parametru", 80);
  
            // The cache id is the Init source name without its Agenda suffix.
            IDProCache = "cRSPKodyZavaznyParametr";

            //konfigurace pro AV
            this.Init("cRSPKodyZavaznyParametrAgenda");
        }
    }

    /// <summary>
    /// Verze číselníku: Číselník Kódy závazného parametru
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyZavaznyParametr")]
    public class CiselnikRSPKodyZavaznyParametr : CiselnikRSPKodyZavaznyParametrGen
	{
    }
}
