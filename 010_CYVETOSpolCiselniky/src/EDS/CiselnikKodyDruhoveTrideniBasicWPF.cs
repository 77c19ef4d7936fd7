/*
 * Narrows the inherited item-code lookup to one year by writing an HL.rok condition into Where
 * during control setup.
 */
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EDS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyDruhoveTrideniBasicWPF")]
    public class CiselnikKodyDruhoveTrideniBasicWPF : CiselnikKodyDruhoveTrideniBasicWPFGen
    {
        protected override void AdjustControls()
        {
            base.AdjustControls();

            // This happens only outside design mode. For example, Rok = 2009 yields Where " HL.rok
            // = 2009".
            if (SharedFramework.NotDesignMode)
                Rok = 2009;
        }

        public int Rok
        {
            set
            {
                // The filter is set to the assigned year.
                Where = " HL.rok = " + value;
            }
        }
    }
}
