/*
 * Marks the UTInvProtokolTyp lookup with an MDANameAttribute; the Gen base shows kodTypu and
 * nazevTypu, loaded from cUTInvProtokolTypAgenda.
 */
using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.UT
{
    /// <summary>
    /// Ciselnik pro UTInvProtokolTyp.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikUTInvProtokolTyp")]
    public class CiselnikUTInvProtokolTyp : CiselnikUTInvProtokolTypGen
    {
        public CiselnikUTInvProtokolTyp()
        {           
        }
    }
}
