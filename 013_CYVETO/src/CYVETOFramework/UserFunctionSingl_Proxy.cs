namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Klientsky pristup k UserFunctionSingl.
    /// </summary>
    public class UserFunctionSingl_Proxy
    {
        public static int GetYearFromUcetniRok(DBGuid cUcetniRok_id, DBGuid sessionId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (int)CallProcedure.Invoke(typeof(UserFunctionSingl), "GetYearFromUcetniRok", new object[] { cUcetniRok_id, sessionId });
            return new UserFunctionSingl().GetYearFromUcetniRok(cUcetniRok_id, sessionId);
        }
    }
}
