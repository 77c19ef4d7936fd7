/*
 * Configures the agenda picker for SVTestAkce over cAgenda. Rows are keyed by id and shown by
 * kodAgendy, with popis as the detail field, and both columns appear in the popup. The attributed
 * subclass only adds its MDA name.
 */
using System;
using CYVETO.WinControls;
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.GC
{
    /// <summary>
    /// Číselník pro agendu (modul aplikace OA).
    /// </summary>
    public class CiselnikSVTestAkceAgendaGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Passes the three strings unchanged to the base constructor.
        /// </summary>
        public CiselnikSVTestAkceAgendaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikSVTestAkceAgendaGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kodAgendy";
            this.AddPopupColumn("kodAgendy", "Kód agendy", 80);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis agendy", 80);

            // This cache id, cSVDefiniceTestAkce, is the same one CiselnikSVTestAkceSestavaGen
            // sets, even though the two call Init with different sources.
            this.IDProCache = "cSVDefiniceTestAkce";

            //konfigurace pro AV
            this.Init("cAgenda");
        }
    }

	/// <summary>
	/// Verze číselníku: Číselník pro agendu (modul aplikace OA).
	/// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikSVTestAkceAgenda")]
    public class CiselnikSVTestAkceAgenda : CiselnikSVTestAkceAgendaGen
	{
    }
}
