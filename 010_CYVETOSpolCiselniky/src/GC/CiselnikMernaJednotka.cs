/*
 * Marks the MernaJednotka lookup with an MDANameAttribute; the Gen base keys it on id, shows kod
 * with popis as detail, and loads cMernaJednotka.
 */
using System;
using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.XAMLControls.Custom;



namespace CYVETO.SpolCiselniky.GC
{
    /// <summary>
    /// Ciselnik pro MernaJednotka.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikMernaJednotka")]
    public class CiselnikMernaJednotka : CiselnikMernaJednotkaGen
    {
        public CiselnikMernaJednotka()
        {           
        }
    }
}
