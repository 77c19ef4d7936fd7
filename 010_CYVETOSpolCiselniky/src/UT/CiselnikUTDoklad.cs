/*
 * Marks the UTDoklad lookup with an MDANameAttribute; the Gen base shows only cisloDokladu, loaded
 * from cUTDoklad.
 */
using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.UT
{
    /// <summary>
    /// Ciselnik pro UTDoklad.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikUTDoklad")]
    public class CiselnikUTDoklad : CiselnikUTDokladGen
    {
        public CiselnikUTDoklad()
        {           
        }
    }
}
