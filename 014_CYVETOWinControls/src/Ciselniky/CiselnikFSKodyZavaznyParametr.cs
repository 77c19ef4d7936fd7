/*
 * Reuses CiselnikRSPKodyZavaznyParametr unchanged and only sets Width and DisplayWidth from the
 * static fields shared with the other FS pickers.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikFSKodyZavaznyParametr")]
    public class CiselnikFSKodyZavaznyParametr : CiselnikRSPKodyZavaznyParametr
    {
        public CiselnikFSKodyZavaznyParametr()
        {
            this.Width = CiselnikFSKodyOdvetvoveTrideni.ciselnikyWidth;
            DisplayWidth = CiselnikFSKodyOdvetvoveTrideni.ciselnikyDisplayWidth;
        }

    }
}
