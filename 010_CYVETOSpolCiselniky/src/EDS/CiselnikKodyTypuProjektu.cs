/*
 * Marks the KodyTypuProjektu lookup with an MDANameAttribute; its id key, kodTypProjektu and popis
 * columns and the _eKodyTypuProjektu source come from the Gen base.
 */
using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.XAMLControls.Custom;





namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Ciselnik pro .eKodyTypuProjektu.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyTypuProjektu")]
    public class CiselnikKodyTypuProjektu : CiselnikKodyTypuProjektuGen
    {
        public CiselnikKodyTypuProjektu()
        {           
        }
    }
}
