using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.StykSBankou
{
    /// <summary>
    /// Doklad, ze ktereho vznikaji platby: castka platby.
    /// </summary>
    public interface IDokladProVytvoreniPlateb
    {
        DBDecimal CastkaPlatby { get; set; }
    }
}
