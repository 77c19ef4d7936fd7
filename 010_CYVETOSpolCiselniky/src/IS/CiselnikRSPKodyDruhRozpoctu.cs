/*
 * Configures a picker over cRSPKodyDruhRozpoctuAgenda. Rows are keyed by id and shown by kod, with
 * popis as the detail field, both in the popup, and the picker is cached as cRSPKodyDruhRozpoctu.
 * The attributed subclass only adds its MDA name.
 */
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Generovaná verze - číselník pro Kódy druhu rozpočtu
    /// </summary>
    public class CiselnikRSPKodyDruhRozpoctuGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Passes the three strings unchanged to the base constructor.
        /// </summary>
        public CiselnikRSPKodyDruhRozpoctuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPKodyDruhRozpoctuGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 80);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 80);
            // The cache id omits the Agenda suffix that the Init source name carries.
            this.IDProCache = "cRSPKodyDruhRozpoctu";
            this.Init("cRSPKodyDruhRozpoctuAgenda");
        }
    }

    /// <summary>
    /// Verze číselníku: Číselník Kódy druhu rozpočtu
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyDruhRozpoctu")]
    public class CiselnikRSPKodyDruhRozpoctu : CiselnikRSPKodyDruhRozpoctuGen
	{
    }
}
