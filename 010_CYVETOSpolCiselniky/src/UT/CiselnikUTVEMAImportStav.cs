using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.UT
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník <see cref="CiselnikUTVEMAImportStav"/>.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikUTVEMAImportStav")]
    public class CiselnikUTVEMAImportStav : CiselnikUTVEMAImportStavGen
    {
    }
}
