using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys.DALPrizpusobeni;
using CYVETO.DAL.Extensions;

namespace CYVETO.SpolCiselniky.VIS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisSSWDBServers")]
    public partial class CiselnikVisSSWDBServers : CiselnikVisSSWDBServersGen
    { }
}
