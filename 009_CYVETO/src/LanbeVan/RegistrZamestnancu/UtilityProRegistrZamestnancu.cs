/*
 * Starts the automatic employee-register imports on a new thread named "Import RZ", so the caller
 * returns at once; any exception inside the import is caught and ignored on that thread.
 */
using System.Threading;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.RegistrZamestnancu
{
    public class UtilityProRegistrZamestnancu
    {
        public static void SpusteniAutomatickehoImportu()
        {
            var threadImport = new Thread(SpustImport) {Name = "Import RZ"};
            threadImport.Start();
        }

        static void SpustImport()
        {
            try
            {
                cImport_Proxy.SpustAutomatickeImporty(Session.Current.ID);
            }
            catch
            {
                // NOP
            }
        }
    }
}
