/*
 * Implements IInfoWindow by showing the short and detail messages in one application message box,
 * joined by a CRLF line break.
 */
using CYVETO.Prizpusobeni;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;

namespace CYVETO.XAMLControls.Prizpusobeni
{
    public class XAMLInfoWindow : IInfoWindow
    {
        #region IInfoWindow Members

        public void UserInfo(string shortInfoMessage, string detailInfoMessage, CYVETOFramework.DBGuid sessionId)
        {
            CYVETOAplication.MessageBox.Show(shortInfoMessage + "\r\n" + detailInfoMessage);
        }

        #endregion
    }
}
