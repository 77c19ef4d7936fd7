/*
 * Extends the year-filtered item-code lookup so that its row filter also requires uroven=4.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Nabídne 4-úrovňové kódy druhového třídění
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyDruhoveTrideniBasicWPF_4U")]
    public class CiselnikKodyDruhoveTrideniBasicWPF_4U : CiselnikKodyDruhoveTrideniBasicWPF
    {
        public override string VratRowFilter()
        {
            string aktString = base.VratRowFilter();

            // For example, a base filter "rok=2009" becomes "rok=2009 and  uroven=4 ". An empty or
            // null base leaves just " uroven=4 ".
            if (!string.IsNullOrEmpty(aktString))
                aktString += " and ";

            aktString+= " uroven=4 ";

            return aktString;
        }

    }
}
