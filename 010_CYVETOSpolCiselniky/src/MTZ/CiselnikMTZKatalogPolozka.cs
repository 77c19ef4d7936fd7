using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník <see cref="cMTZKatalogPolozka"/>.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikMTZKatalogPolozka")]
    public class CiselnikMTZKatalogPolozka : CiselnikMTZKatalogPolozkaGen
    {
    }
}
