/*
 * Reuses the CiselnikRSPKodyCORPrvek picker unchanged and only replaces its Width and DisplayWidth
 * with the shared values that the other FS pickers also copy.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikFSKodyCORPrvek")]
    public class CiselnikFSKodyCORPrvek : CiselnikRSPKodyCORPrvek
    {
        public CiselnikFSKodyCORPrvek()
        {
            Width = CiselnikFSKodyOdvetvoveTrideni.ciselnikyWidth;
            DisplayWidth = CiselnikFSKodyOdvetvoveTrideni.ciselnikyDisplayWidth;
        }

    }
}
