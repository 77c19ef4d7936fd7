/*
 * Exposes AvRWGrid2 unchanged under the tag name CYVETOCustom:SSWRWGridWin.
 */
namespace CYVETO.XAMLControls.Custom
{
    using CYVETO.Sys.XamlPrizpusobeni;
    using CYVETO.WinControls.Custom;

    [MDAName("CYVETOCustom:SSWRWGridWin")]
    public class SSWRWGridWin : AvRWGrid2
    {
    }
}
