/*
 * Tags the lookup configured in CiselnikVisGcGarantZakazkaGen with its MDA name; it declares no
 * members.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
namespace CYVETO.SpolCiselniky.VIS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisGcGarantZakazka")]
    public class CiselnikVisGcGarantZakazka : CiselnikVisGcGarantZakazkaGen
    {
    }
}
