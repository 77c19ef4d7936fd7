/*
 * Reuses CiselnikRSPKodyZavaznyUkazatel unchanged and only sets Width and DisplayWidth from the
 * static fields shared with the other FS pickers.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikFSKodyZavaznyUkazatel")]
    public class CiselnikFSKodyZavaznyUkazatel : CiselnikRSPKodyZavaznyUkazatel
    {
        public CiselnikFSKodyZavaznyUkazatel()
        {
            this.Width = CiselnikFSKodyOdvetvoveTrideni.ciselnikyWidth;
            DisplayWidth = CiselnikFSKodyOdvetvoveTrideni.ciselnikyDisplayWidth;
        }
    }
}
