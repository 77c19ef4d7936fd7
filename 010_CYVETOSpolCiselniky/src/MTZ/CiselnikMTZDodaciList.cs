/*
 * Marks the MTZDodaciList lookup with an MDANameAttribute; the Gen base shows cislo, uses cache id
 * cMTZDodaciList and loads from cMTZDodaciListAgenda.
 */
using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.XAMLControls.Custom;


using CYVETO.CYVETOFramework.PrevodniTabulka;

namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Ciselnik pro MTZDodaciList.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikMTZDodaciList")]
    public class CiselnikMTZDodaciList : CiselnikMTZDodaciListGen
    {
        public CiselnikMTZDodaciList()
        {           
        }
    }
}
