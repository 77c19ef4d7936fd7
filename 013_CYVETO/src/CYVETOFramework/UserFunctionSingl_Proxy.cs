/*
 * Runs UserFunctionSingl methods either through CallProcedure.Invoke when AvTrace.OnlyOneProxy is
 * set, or on a new local instance otherwise.
 */
using System.Collections;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Klientsky pristup k UserFunctionSingl.
    /// </summary>
    public class UserFunctionSingl_Proxy
    {
        public static int GetYearFromUcetniRok(DBGuid cUcetniRok_id, DBGuid sessionId)
        {
            // The method is named by a string and its result is cast back, so a rename or
            // signature change in UserFunctionSingl must be repeated here.
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (int)CallProcedure.Invoke(typeof(UserFunctionSingl), "GetYearFromUcetniRok", new object[] { cUcetniRok_id, sessionId });
            // A new instance is created for each call, so no state carries over between calls.
            return new UserFunctionSingl().GetYearFromUcetniRok(cUcetniRok_id, sessionId);
        }

        public static Hashtable LoadParameters(Hashtable parametry, DBGuid sessionId, string skupina)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (Hashtable)CallProcedure.Invoke(typeof(UserFunctionSingl), "LoadParameters", new object[] { parametry, sessionId, skupina });
            return new UserFunctionSingl().LoadParameters(parametry, sessionId, skupina);
        }

        public static void SaveParameters(Hashtable parametry, DBGuid sessionId, string skupina)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(UserFunctionSingl), "SaveParameters", new object[] { parametry, sessionId, skupina });
            else
                new UserFunctionSingl().SaveParameters(parametry, sessionId, skupina);
        }
    }
}
