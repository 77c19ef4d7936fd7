/*
 * Configures a picker over cRSPKodyUzemniJednotka. Rows are keyed by id and shown by kod, with
 * popis as the detail field, both listed in the popup. The attributed subclass only adds its MDA
 * name.
 */
using CYVETO.WinControls;

using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Generovaná verze - číselník pro Kódy územní jednotky
    /// </summary>
    public class CiselnikRSPKodyUzemniJednotkaGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Passes the three strings unchanged to the base constructor.
        /// </summary>
        public CiselnikRSPKodyUzemniJednotkaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPKodyUzemniJednotkaGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 80);
            // Like the other non-cached RSP pickers, this one assigns no IDProCache.
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 80);

            //konfigurace pro AV
            this.Init("cRSPKodyUzemniJednotka");
        }
    }

    /// <summary>
    /// Verze číselníku: Číselník Kódy územní jednotky
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyUzemniJednotka")]
    public class CiselnikRSPKodyUzemniJednotka : CiselnikRSPKodyUzemniJednotkaGen
	{
    }
}
