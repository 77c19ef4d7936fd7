/*
 * Sets kod as the key and allows only = and between as operators at construction.
 */
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTRozpoctoveObdobiSestavy")]
    public class CiselnikRTRozpoctoveObdobiSestavy : CiselnikRTRozpoctoveObdobiSestavyGen
    {
        /// <summary>
        /// The arguments are not forwarded, so the parameterless base constructor runs first. This
        /// class has no parameterless constructor of its own.
        /// </summary>
        public CiselnikRTRozpoctoveObdobiSestavy(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
        {
            this.KeyField = @"kod";
            this.povoleneOperatory = new string[] { @"=", @"between" };
        }
    }
}
