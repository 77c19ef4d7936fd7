/*
 * Routes each cMailLoader call either through CallProcedure.Invoke, when AvTrace.OnlyOneProxy is
 * set, or to a new local cMailLoader instance.
 */
namespace CYVETO.CYVETOFramework.Mail
{
    using System.Collections.Generic;

    /// <summary>
    /// Vola cMailLoader primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cMailLoader_Proxy
    {
        public static void TestSpojeni(string server, short port, bool ssl, string ucet, string heslo)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The method is named only by this string, so the name and the argument order must
                // match cMailLoader exactly.
                CallProcedure.Invoke(typeof(cMailLoader), "TestSpojeni", new object[] {
                    server, port, ssl, ucet, heslo});
                return;
            }
            new cMailLoader().TestSpojeni(server, port, ssl, ucet, heslo);
        }

        public static List<string> NactiZpravy(DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The result comes back as object and is cast to List<string>.
                return ((List<string>)(CallProcedure.Invoke(typeof(cMailLoader), "NactiZpravy", new object[] {
                    sId})));
            }
            return new cMailLoader().NactiZpravy(sId);
        }
    }
}
