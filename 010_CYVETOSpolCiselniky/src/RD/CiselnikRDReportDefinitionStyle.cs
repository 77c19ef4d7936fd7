/*
 * Marks the RDReportDefinitionStyle lookup with an MDANameAttribute; the Gen base shows popis as
 * Název, hides the popisek and loads cRDReportDefinitionStyle.
 */
using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;







namespace CYVETO.SpolCiselniky.RD
{
    /// <summary>
    /// Ciselnik pro RDReportDefinitionStyle.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRDReportDefinitionStyle")]
    public class CiselnikRDReportDefinitionStyle : CiselnikRDReportDefinitionStyleGen
    {
        public CiselnikRDReportDefinitionStyle()
        {           
        }
    }
}
