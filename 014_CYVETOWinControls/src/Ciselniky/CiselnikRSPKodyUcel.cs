/*
 * Exposes CiselnikRSPKodyUcelGen under its markup name and adds nothing else.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikRSPKodyUcel")]
    public class CiselnikRSPKodyUcel : CiselnikRSPKodyUcelGen
    {
        public CiselnikRSPKodyUcel()
        {

        }
    }
}
