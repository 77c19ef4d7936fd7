using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Custom;


namespace CYVETO.SpolCiselniky.RT
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník <see cref="CiselnikRTPrevodovyMustekRezervaceForUT"/>.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikRTPrevodovyMustekRezervaceForUT")]
    public class CiselnikRTPrevodovyMustekRezervaceForUT : CiselnikRTPrevodovyMustekRezervaceForUTGen
    {
    }
}
