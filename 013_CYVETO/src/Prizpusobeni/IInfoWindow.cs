using CYVETO.CYVETOFramework;

namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Informacni okno pro uzivatele.
    /// </summary>
    public interface IInfoWindow
    {
        void UserInfo(string shortInfoMessage, string detailInfoMessage, DBGuid sessionId);
    }
}
