/*
 * Tags the cESSZpusobOdeslaniAgenda lookup, configured in its Gen base, with its MDA name; it adds
 * no members.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ESS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSZpusobOdeslani")]
    public class CiselnikESSZpusobOdeslani : CiselnikESSZpusobOdeslaniGen
    {
    }
}
