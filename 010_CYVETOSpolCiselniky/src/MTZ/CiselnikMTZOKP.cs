/*
 * Marks the MTZOKP lookup with an MDANameAttribute; the Gen base shows cislo with stavObjEtapyLong
 * as detail, loaded from cMTZOKPAgenda.
 */
using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.XAMLControls.Custom;


using CYVETO.CYVETOFramework.PrevodniTabulka;

namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Ciselnik pro MTZOKP.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikMTZOKP")]
    public class CiselnikMTZOKP : CiselnikMTZOKPGen
    {
        public CiselnikMTZOKP()
        {           
        }
    }
}
