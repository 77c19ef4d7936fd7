/*
 * Implements ISSWErrors by forwarding each overload to the static CYVETOErrors with the same
 * arguments.
 */
namespace CYVETO.WinControls.Prizpusobeni
{
    using CYVETO.Prizpusobeni;
    using CYVETO.CYVETOFramework;
    using System;
    using System.Collections;

    /// <summary>
    /// Adapter over CYVETOErrors; the object and IEnumerable parameters are cast to the types the
    /// framework expects.
    /// </summary>
    public class WinCYVETOErrors : ISSWErrors
    {
        public void UserErrors(Exception ex)
        {
            CYVETOErrors.UserErrors(ex);
        }

        public void UserErrors(Exception ex, DBGuid session, DBString loginName)
        {
            CYVETOErrors.UserErrors(ex, session, loginName);
        }

        public void UserErrors(IEnumerable col, DBGuid session, DBString loginName)
        {
            // A collection that is not an ExceptionCollection throws InvalidCastException before
            // anything is reported.
            CYVETOErrors.UserErrors((ExceptionCollection)col, session, loginName);
        }

        public void UserErrors(Exception ex, DBGuid session, DBString loginName, object Agenda, bool Modalni, int LifeTime, bool Logovat, bool IsMultiError, bool zmenPopisek)
        {
            // An Agenda argument that is not a PraAgenda throws InvalidCastException; null passes
            // through.
            CYVETOErrors.UserErrors(ex, session, loginName, (PraAgenda)Agenda, Modalni, LifeTime, Logovat, IsMultiError, zmenPopisek);
        }
    }
}
