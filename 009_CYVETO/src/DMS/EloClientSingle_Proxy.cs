/*
 * Forwards four ELO client operations. Each goes either by name through CallProcedure when
 * AvTrace.OnlyOneProxy is set, or straight to a new EloClientSingle. No instance or state is kept
 * between calls. The method names are plain strings and the argument arrays are positional, so
 * renaming a target method or reordering its parameters is not caught by the compiler.
 */
namespace CYVETO.DMS
{
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola EloClientSingle primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class EloClientSingle_Proxy
    {
        public static bool IsConnected(DBGuid sId, object pripojeni)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The object result is unboxed to bool, so the invoked method must return a bool.
                return ((bool)(CallProcedure.Invoke(typeof(EloClientSingle), "IsConnected", new object[] {
                    sId, pripojeni})));
            }
            return new EloClientSingle().IsConnected(sId, pripojeni);
        }

        public static EloDocumentContainer GetDocumentById(DBGuid sId, DBGuid dmsID, object pripojeni)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((EloDocumentContainer)(CallProcedure.Invoke(typeof(EloClientSingle), "GetDocumentById", new object[] {
                    sId, dmsID, pripojeni})));
            }
            return new EloClientSingle().GetDocumentById(sId, dmsID, pripojeni);
        }

        public static EloDocumentContainer CheckInDocument(DBGuid sId, EloDocumentContainer cont, object pripojeni)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // Returns the container produced by the check-in, which may differ from the one
                // passed in.
                return ((EloDocumentContainer)(CallProcedure.Invoke(typeof(EloClientSingle), "CheckInDocument", new object[] {
                    sId, cont, pripojeni})));
            }
            return new EloClientSingle().CheckInDocument(sId, cont, pripojeni);
        }

        public static void GetDocumentsByFulltext(DBGuid sId, string text, string documentType, object pripojeni)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // Any value the invoked call returns is discarded, matching the void signature.
                CallProcedure.Invoke(typeof(EloClientSingle), "GetDocumentsByFulltext", new object[] {
                    sId, text, documentType, pripojeni});
                return;
            }
            // No result is returned on either path.
            new EloClientSingle().GetDocumentsByFulltext(sId, text, documentType, pripojeni);
        }
    }
}
