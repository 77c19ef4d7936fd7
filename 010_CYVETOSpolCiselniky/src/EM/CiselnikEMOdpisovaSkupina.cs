using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EM
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikEMOdpisovaSkupina")]
    public partial class CiselnikEMOdpisovaSkupina: CiselnikEMOdpisovaSkupinaGen
    {
    }
}
