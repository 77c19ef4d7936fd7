using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys.DALPrizpusobeni;
using CYVETO.DAL;
using CYVETO.DAL.Extensions;

namespace CYVETO.SpolCiselniky.PK
{    
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikPKStavZpracovaniPokladny")]
    public partial class CiselnikPKStavZpracovaniPokladny: CiselnikPKStavZpracovaniPokladnyGen
    { 
    }
}
