/*
 * Configures the report picker for SVTestAkce over cSestavySeznam. Rows are keyed by id and shown
 * by text, with cisloSestavy as the detail field, and the popup lists four 80-wide columns. The
 * attributed subclass only adds its MDA name.
 */
using System;
using CYVETO.WinControls;
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.GC
{
    /// <summary>
    /// Číselník pro sestavy (modul aplikace OA).
    /// </summary>
    public class CiselnikSVTestAkceSestavaGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        public CiselnikSVTestAkceSestavaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikSVTestAkceSestavaGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "text";
            this.AddPopupColumn("text", "Text", 80);
            this.DetailField = "cisloSestavy";
            this.AddPopupColumn("cisloSestavy", "Číslo sestavy", 80);
            // kodSestava and kodModul appear only as popup columns and are bound to neither the
            // display field nor the detail field.
            this.AddPopupColumn("kodSestava", "Kód sestava", 80);
            this.AddPopupColumn("kodModul", "Kód modul", 80);

            // Shares this cache id with the SVTestAkce agenda picker.
            this.IDProCache = "cSVDefiniceTestAkce";

            //konfigurace pro AV
            this.Init("cSestavySeznam");
        }
    }

	/// <summary>
	/// Verze číselníku: Číselník pro sestavy (modul aplikace OA).
	/// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikSVTestAkceSestava")]
    public class CiselnikSVTestAkceSestava : CiselnikSVTestAkceSestavaGen
	{
    }
}
