/*
 * Marks the FaPrijatyDokladStav lookup with an MDANameAttribute; the Gen base shows popis as Stav,
 * hides the popisek and loads cFaPrijatyDokladStav.
 */
using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.XAMLControls.Custom;





namespace CYVETO.SpolCiselniky.FA
{
    /// <summary>
    /// Ciselnik pro FaPrijatyDokladStav.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikFaPrijatyDokladStav")]
    public class CiselnikFaPrijatyDokladStav : CiselnikFaPrijatyDokladStavGen
    {
        public CiselnikFaPrijatyDokladStav()
        {           
        }
    }
}
