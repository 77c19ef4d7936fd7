/*
 * Configures a picker over cRSPKodyAlgoritmusAgenda that keys rows by id and shows only the typ
 * column, with no detail field. It caches under cRSPKodyAlgoritmus. The attributed subclass only
 * adds its MDA name.
 */
using CYVETO.WinControls;
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Generovaná verze - číselník pro Kódy algoritmu
    /// </summary>
    public class CiselnikRSPKodyAlgoritmusGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Forwards the operator and prefill strings to the base constructor.
        /// </summary>
        public CiselnikRSPKodyAlgoritmusGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPKodyAlgoritmusGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "typ";
            this.AddPopupColumn("typ", "Typ algoritmu", 80);

            // This is written without "this." but sets the same IDProCache property that sibling
            // pickers assign.
            IDProCache = "cRSPKodyAlgoritmus";

            //konfigurace pro AV
            this.Init("cRSPKodyAlgoritmusAgenda");
        }
    }

    /// <summary>
    /// Verze číselníku: Číselník Kódy algoritmu
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyAlgoritmus")]
    public class CiselnikRSPKodyAlgoritmus : CiselnikRSPKodyAlgoritmusGen
	{
    }
}
