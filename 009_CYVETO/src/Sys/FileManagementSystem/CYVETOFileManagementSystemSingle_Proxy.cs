/*
 * Sets the validity period of a stored attachment in one of two ways. When AvTrace.OnlyOneProxy is
 * set, it goes through CallProcedure. Otherwise it calls a new local
 * CYVETOFileManagementSystemSingle.
 */
namespace CYVETO.Sys.FileManagementSystem
{
    using System;
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola CYVETOFileManagementSystemSingle primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class CYVETOFileManagementSystemSingle_Proxy
    {
        public static void SetValidity(Guid id, DBDateTime platnostOd, DBDateTime platnostDo, DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(CYVETOFileManagementSystemSingle), "SetValidity", new object[] {
                    id, platnostOd, platnostDo, sId});
                // Returning here keeps the local instance from also applying the same change.
                return;
            }
            CYVETOFileManagementSystemSingle singl = new CYVETOFileManagementSystemSingle();
            singl.SetValidity(id, platnostOd, platnostDo, sId);
        }
    }
}
