/*
 * Marks the MTZDruhReklamace lookup with an MDANameAttribute; the Gen base keys on id, shows kod
 * with popis as detail, and loads cMTZDruhReklamace.
 */
using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.XAMLControls.Custom;






namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Ciselnik pro MTZDruhReklamace.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikMTZDruhReklamace")]
    public class CiselnikMTZDruhReklamace : CiselnikMTZDruhReklamaceGen
    {
        public CiselnikMTZDruhReklamace()
        {           
        }
    }
}
