/*
 * Tags the Gen-configured cESSPodatelna lookup with its MDA name; the class itself adds no
 * members, fields or overrides.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ESS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSPodatelna")]
    public class CiselnikESSPodatelna : CiselnikESSPodatelnaGen
    {
    }
}
