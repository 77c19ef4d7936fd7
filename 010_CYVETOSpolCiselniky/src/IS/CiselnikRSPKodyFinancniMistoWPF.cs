using System.Windows;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Ciselnik financnich mist ISP pro stranu v9
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyFinancniMistoWPF")]
    public class CiselnikRSPKodyFinancniMistoWPF : CiselnikRSPKodyFinancniMistoWPFGen
    {
    }
}
