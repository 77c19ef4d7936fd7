/*
 * Sets up a picker over cVisHotFix that shows nazev with popis as the detail and caches under
 * cVisHotFix. There is no try/catch, so a failure in Init reaches whoever creates the control.
 */
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.HT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisHotFix")]
    public class CiselnikVisHotFix : CYVETOCiselnik
    {
        public CiselnikVisHotFix()
        {
            this.KeyField       = "id";
            this.IDProCache     = "cVisHotFix";
            this.DisplayField   = "nazev";
            this.AddPopupColumn("nazev", "nazev", 80);
            this.DetailField    = "popis";
            this.AddPopupColumn("popis", "popis", 80);
            this.Init("cVisHotFix");
        }

    }
}
