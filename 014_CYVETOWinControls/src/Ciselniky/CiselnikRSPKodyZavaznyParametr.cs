/*
 * Exposes CiselnikRSPKodyZavaznyParametrGen under its markup name with no settings of its own.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikRSPKodyZavaznyParametr")]
    public class CiselnikRSPKodyZavaznyParametr : CiselnikRSPKodyZavaznyParametrGen
    {
        public CiselnikRSPKodyZavaznyParametr()
        {

        }
    }
}
