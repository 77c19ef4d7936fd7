/*
 * Reuses CiselnikRTUcelovyZnak unchanged and only sets Width and DisplayWidth from the static
 * fields held in CiselnikFSKodyOdvetvoveTrideni.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikFSUcelovyZnak")]
    public class CiselnikFSUcelovyZnak : CiselnikRTUcelovyZnak
    {
        public CiselnikFSUcelovyZnak()
        {
            this.Width = CiselnikFSKodyOdvetvoveTrideni.ciselnikyWidth;
            DisplayWidth = CiselnikFSKodyOdvetvoveTrideni.ciselnikyDisplayWidth;
        }

    }
}
