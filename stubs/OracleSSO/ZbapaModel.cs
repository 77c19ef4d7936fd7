// Stand-in for the Oracle SSO web service client ZbapaModel (generated SOAP proxy): the sign-in service refuses every request.
using System.Web.Services.Protocols;

namespace CYVETO.Sys.ORACLE.SSOWebService
{
    /// <summary>
    /// Has the address and cookies of a SOAP client; binding the application is refused as by an SSO server
    /// that does not know it, so no user gets roles through SSO.
    /// </summary>
    public class ZbapaModel : SoapHttpClientProtocol
    {
        public void bindApplication(string applicationName, string password)
        {
            throw new SoapException("Oracle SSO: přihlášení aplikace '" + applicationName + "' bylo odmítnuto.", SoapException.ClientFaultCode);
        }

        public string[] listUserRoles(string applicationName, string userName)
        {
            throw new SoapException("Oracle SSO: role uživatele '" + userName + "' nelze zjistit, aplikace není přihlášena.", SoapException.ClientFaultCode);
        }
    }
}
