/*
 * A variant of the report-style lookup that, after base construction, fixes DisplayWidth at 100
 * and sets PopisekVisible to false.
 */
using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.XAMLControls.Custom;





namespace CYVETO.SpolCiselniky.RD
{
    /// <summary>
    /// Ciselnik pro RDReportDefinitionStyle.
    /// </summary>
    public class CiselnikRDReportDefinitionStyleDesigner : CiselnikRDReportDefinitionStyle
    {
        public CiselnikRDReportDefinitionStyleDesigner()
        {    
            this.DisplayWidth = 100;
            PopisekVisible = false;
        }
    }
}
