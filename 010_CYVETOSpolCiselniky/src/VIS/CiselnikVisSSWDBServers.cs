using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisSSWDBServers")]
    public partial class CiselnikVisSSWDBServers : CiselnikVisSSWDBServersGen
    { }
}
