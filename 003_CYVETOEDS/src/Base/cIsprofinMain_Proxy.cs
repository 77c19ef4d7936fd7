/*
 * Gets the default country and default currency ids for a session. When AvTrace.OnlyOneProxy is
 * set, the call goes through CallProcedure.Invoke, which names the cIsprofinMain method by a
 * string. Otherwise cIsprofinMain is called directly. The strings must therefore stay identical to
 * the method names.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Klientske volani cIsprofinMain: pres CallProcedure, kdyz je nastaveno AvTrace.OnlyOneProxy, jinak primo.
    /// </summary>
    public class cIsprofinMain_Proxy
    {
        public static DBGuid vratDefaultStat(DBGuid sId)
        {
            if (AvTrace.OnlyOneProxy)
                return (DBGuid)CallProcedure.Invoke(typeof(cIsprofinMain), "VratDefaultStat", new object[] { sId }, (Type[])null);
            return cIsprofinMain.VratDefaultStat(sId);
        }

        public static DBGuid vratDefaultMena(DBGuid sId)
        {
            if (AvTrace.OnlyOneProxy)
                return (DBGuid)CallProcedure.Invoke(typeof(cIsprofinMain), "VratDefaultMena", new object[] { sId }, (Type[])null);
            return cIsprofinMain.VratDefaultMena(sId);
        }
    }
}
