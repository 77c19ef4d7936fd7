/*
 * Tags the Gen-configured cVISDatabaseInfoUserSPP lookup with its MDA name; the class adds no
 * members of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVISDatabaseInfoUser")]
    public class CiselnikVISDatabaseInfoUser : CiselnikVISDatabaseInfoUserGen
    {
    }
}
