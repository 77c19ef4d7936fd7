/*
 * Forwards UlozG2G_2 with its inserted and deleted tables and session id, through CallProcedure by
 * method name when AvTrace.OnlyOneProxy is set, otherwise to a new local
 * cPKOperacePKDokladDruhSingl.
 */
namespace CYVETO.LanbeVan.PKPokladna
{
    using System.Data;
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cPKOperacePKDokladDruhSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cPKOperacePKDokladDruhSingl_Proxy
    {
        public static void UlozG2G_2(DataTable inserted, DataTable deleted, DBGuid sessionID)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The argument array must keep the method's parameter order: inserted, deleted,
                // sessionID.
                CallProcedure.Invoke(typeof(cPKOperacePKDokladDruhSingl), "UlozG2G_2", new object[] {
                    inserted, deleted, sessionID});
                return;
            }
            new cPKOperacePKDokladDruhSingl().UlozG2G_2(inserted, deleted, sessionID);
        }
    }
}
