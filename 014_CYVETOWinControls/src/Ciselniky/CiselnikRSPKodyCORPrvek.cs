/*
 * Exposes CiselnikRSPKodyCORPrvekGen under its markup name and adds no settings of its own.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikRSPKodyCORPrvek")]
    public class CiselnikRSPKodyCORPrvek : CiselnikRSPKodyCORPrvekGen
    {
        public CiselnikRSPKodyCORPrvek()
        {

        }
    }
}
