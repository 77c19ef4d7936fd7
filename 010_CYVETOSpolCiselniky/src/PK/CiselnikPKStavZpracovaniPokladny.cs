using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.PK
{    
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikPKStavZpracovaniPokladny")]
    public partial class CiselnikPKStavZpracovaniPokladny: CiselnikPKStavZpracovaniPokladnyGen
    { 
    }
}
