/*
 * Reuses CiselnikRSPKodyZdroj unchanged, overriding only Width and DisplayWidth with the shared
 * values from CiselnikFSKodyOdvetvoveTrideni.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikFSKodyZdroj")]
    public class CiselnikFSKodyZdroj : CiselnikRSPKodyZdroj
    {
        public CiselnikFSKodyZdroj()
        {
            this.Width = CiselnikFSKodyOdvetvoveTrideni.ciselnikyWidth;
            DisplayWidth = CiselnikFSKodyOdvetvoveTrideni.ciselnikyDisplayWidth;
        }
    }
}
