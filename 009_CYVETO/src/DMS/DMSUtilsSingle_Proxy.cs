/*
 * Runs AttachDetachDMSDocument either by name through CallProcedure when AvTrace.OnlyOneProxy is
 * set, or directly on a new DMSUtilsSingle, and returns the resulting string.
 */
namespace CYVETO.DMS
{
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola DMSUtilsSingle primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class DMSUtilsSingle_Proxy
    {
        public static string AttachDetachDMSDocument(cDokumentDMS dokument)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CallProcedure.Invoke(typeof(DMSUtilsSingle), "AttachDetachDMSDocument", new object[] {
                    dokument})));
            }
            DMSUtilsSingle singl = new DMSUtilsSingle();
            return singl.AttachDetachDMSDocument(dokument);
        }
    }
}
