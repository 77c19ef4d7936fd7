/*
 * Overrides AdjustControls to set DetailField to nazev, the same column the generated setup uses
 * as DisplayField.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisCYVETOProstredi")]
    public partial class CiselnikVisCYVETOProstredi: CiselnikVisCYVETOProstrediGen
    {
        protected override void AdjustControls()
        {
            this.DetailField = "nazev";
        }
    }
}
