/*
 * Declares a subclass of ObecnyCiselnikWhere, tagged with an MDAName string, that only supplies
 * CiselnikRSPKodyKapitolaUzivatel instances to its base.
 */
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    [MDAName("CYVETOSpolCiselniky:CiselnikRSPKodyKapitolaUzivatelWhere")]
    public class CiselnikRSPKodyKapitolaUzivatelWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// Each argument gets its own new instance, so the two base constructor parameters never
        /// refer to the same object.
        /// </summary>
        public CiselnikRSPKodyKapitolaUzivatelWhere() :
            base(new CiselnikRSPKodyKapitolaUzivatel(),
                new CiselnikRSPKodyKapitolaUzivatel())
        {
        }
    }
}
