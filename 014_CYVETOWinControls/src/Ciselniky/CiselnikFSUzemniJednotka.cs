/*
 * Reuses CiselnikRTUzemniJednotka unchanged and only sets Width and DisplayWidth from the static
 * fields held in CiselnikFSKodyOdvetvoveTrideni.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikFSUzemniJednotka")]
    public class CiselnikFSUzemniJednotka : CiselnikRTUzemniJednotka
    {
        public CiselnikFSUzemniJednotka()
        {
            this.Width = CiselnikFSKodyOdvetvoveTrideni.ciselnikyWidth;
            DisplayWidth = CiselnikFSKodyOdvetvoveTrideni.ciselnikyDisplayWidth;
        }

    }
}
