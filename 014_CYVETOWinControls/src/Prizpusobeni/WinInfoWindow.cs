/*
 * Implements IInfoWindow by passing both messages and the session id to the static
 * InfoWindow.UserInfo.
 */
namespace CYVETO.WinControls.Prizpusobeni
{
    using CYVETO.Prizpusobeni;
    using CYVETO.CYVETOFramework;

    public class WinInfoWindow : IInfoWindow
    {
        public void UserInfo(string shortInfoMessage, string detailInfoMessage, DBGuid sessionId)
        {
            InfoWindow.UserInfo(shortInfoMessage, detailInfoMessage, sessionId);
        }
    }
}
