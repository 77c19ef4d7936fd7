/*
 * Contract for showing an exception or a collection of errors to the user. Overloads add the
 * session and login name, and the fullest one also takes agenda, modality, lifetime, logging and
 * multi-error flags.
 */
using System;
using System.Collections;
using CYVETO.CYVETOFramework;

namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Zobrazeni (a zalogovani) chyb uzivateli.
    /// </summary>
    public interface ISSWErrors
    {
        void UserErrors(Exception ex);
        void UserErrors(Exception ex, DBGuid session, DBString loginName);
        void UserErrors(IEnumerable col, DBGuid session, DBString loginName);
        void UserErrors(Exception ex, DBGuid session, DBString loginName, object agenda, bool modalni, int lifeTime, bool logovat, bool isMultiError, bool zmenPopisek);
    }
}
