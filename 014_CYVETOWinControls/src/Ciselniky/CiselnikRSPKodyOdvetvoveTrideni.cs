/*
 * Exposes CiselnikRSPKodyOdvetvoveTrideniGen under its markup name without changing any of its
 * settings.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikRSPKodyOdvetvoveTrideni")]
    public class CiselnikRSPKodyOdvetvoveTrideni : CiselnikRSPKodyOdvetvoveTrideniGen
    {
        public CiselnikRSPKodyOdvetvoveTrideni()
        {

        }
    }
}
