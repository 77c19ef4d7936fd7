using System;
using System.Collections;
using System.Resources;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.Sys;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Static entry points for error dialogs. Every call hides all working windows while the error
    /// is shown, then shows again the ones HideAllWorkingWindow returned.
    /// </summary>
    public class CYVETOErrors
    {
        /// <summary>
        /// No instances; every member is static.
        /// </summary>
        private CYVETOErrors()
        { }

        /// <summary>
        /// Zobrazeni informace o chybe uzivateli
        /// </summary>
        /// <param name="exCollection">Kolekce chyb</param>
        /// <param name="session">GUID session uzivatele</param>
        /// <param name="loginName">Prihlasovaci jmeno uzivatele</param>
        /// <param name="Agenda">Agenda</param>
        public static void UserErrors(ExceptionCollection exCollection, DBGuid session, DBString loginName, PraAgenda Agenda)
        {
            // The table returned here must be handed back unchanged, because it is the only record
            // of which windows were hidden.
            System.Collections.Hashtable htOknaNaSchovani = CekaciOkno.HideAllWorkingWindow();
            CYVETOError.UserErrors(exCollection, session, loginName, Agenda);
            CekaciOkno.ShowAllWorkingWindow(htOknaNaSchovani);
        }

        /// <summary>
        /// Kolekce chyb bez agendy.
        /// </summary>
        public static void UserErrors(ExceptionCollection exCollection, DBGuid session, DBString loginName)
        {
            UserErrors(exCollection, session, loginName, null);
        }

        /// <summary>
        /// Shows the error only when the user type is Develop. For everyone else the call does
        /// nothing, and nothing is logged here either.
        /// </summary>
        public static void UserErrorsDeveloperOnly(Exception ex)
        {
            if (AvTrace.UserType == AvTrace.UserTypeEnum.Develop)
            {
                System.Collections.Hashtable htOknaNaSchovani = CekaciOkno.HideAllWorkingWindow();
                CYVETOError.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, null, true, 0, true, false, true);
                CekaciOkno.ShowAllWorkingWindow(htOknaNaSchovani);
            }
        }

        /// <summary>
        /// Uses the current session and login. The defaults are: modal, lifetime 0, logged, single
        /// error, caption unchanged, no agenda.
        /// </summary>
        public static void UserErrors(Exception ex)
        {
            UserErrors(ex, Session.Current.ID, Session.Current.LoginName, null, true, 0, true, false, false);
        }

        /// <summary>
        /// Zobrazeni informace o chybe uzivateli
        /// </summary>
        /// <param name="exCollection">Kolekce chyb</param>
        /// <param name="session">GUID session uzivatele</param>
        /// <param name="loginName">Prihlasovaci jmeno uzivatele</param>
        public static void UserErrors(Exception ex, DBGuid session, DBString loginName)
        {
            // Same defaults, but with an explicit session and login.
            UserErrors(ex, session, loginName, null, true, 0, true, false, false);
        }

        /// <summary>
        /// Zobrazeni informace o chybe uzivateli
        /// </summary>
        /// <param name="exCollection">Kolekce chyb</param>
        /// <param name="session">GUID session uzivatele</param>
        /// <param name="loginName">Prihlasovaci jmeno uzivatele</param>
        /// <param name="LifeTime">Cas po ktery bude hlaska videt</param>
        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, int LifeTime)
        {
            // Only the lifetime differs from the defaults.
            UserErrors(ex, session, loginName, null, true, LifeTime, true, false, false);
        }

        /// <summary>
        /// Zobrazeni informace o chybe uzivateli
        /// </summary>
        /// <param name="exCollection">Kolekce chyb</param>
        /// <param name="session">GUID session uzivatele</param>
        /// <param name="loginName">Prihlasovaci jmeno uzivatele</param>
        /// <param name="Agenda">Agenda</param>
        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, PraAgenda Agenda)
        {
            // Defaults, plus an agenda.
            UserErrors(ex, session, loginName, Agenda, true, 0, true, false, false);
        }

        /// <summary>
        /// Zobrazeni informace o chybe uzivateli
        /// </summary>
        /// <param name="exCollection">Kolekce chyb</param>
        /// <param name="session">GUID session uzivatele</param>
        /// <param name="loginName">Prihlasovaci jmeno uzivatele</param>
        /// <param name="Agenda">Agenda</param>
        /// <param name="LifeTime">Cas po ktery bude hlaska videt</param>
        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, PraAgenda Agenda, int LifeTime)
        {
            UserErrors(ex, session, loginName, Agenda, true, LifeTime, true, false, false);
        }

        /// <summary>
        /// Zobrazeni informace o chybe uzivateli
        /// </summary>
        /// <param name="exCollection">Kolekce chyb</param>
        /// <param name="session">GUID session uzivatele</param>
        /// <param name="loginName">Prihlasovaci jmeno uzivatele</param>
        /// <param name="Agenda">Agenda</param>
        /// <param name="Modalni">Zda se chyba zobrazi modalne</param>
        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, PraAgenda Agenda, bool Modalni)
        {
            // Only modality is chosen; the lifetime is 0, the error is logged and counted as a
            // single error.
            UserErrors(ex, session, loginName, Agenda, Modalni, 0, true, false, false);
        }

        /// <summary>
        /// Zobrazeni informace o chybe uzivateli
        /// </summary>
        /// <param name="exCollection">Kolekce chyb</param>
        /// <param name="session">GUID session uzivatele</param>
        /// <param name="loginName">Prihlasovaci jmeno uzivatele</param>
        /// <param name="Agenda">Agenda</param>
        /// <param name="Modalni">Zda se chyba zobrazi modalne</param>
        /// <param name="LifeTime">Cas po ktery bude hlaska videt</param>
        /// <param name="Logovat">Zda se co chyba zaloguje</param>
        /// <param name="IsMultiError">Zda je to hromadny vyskyt stejne chyby</param>
        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, PraAgenda Agenda, bool Modalni, int LifeTime, bool Logovat, bool IsMultiError)
        {
            // zmenPopisek is always false on this path.
            UserErrors(ex, session, loginName, Agenda, Modalni, LifeTime, Logovat, IsMultiError, false);
        }

        /// <summary>
        /// Zobrazeni informace o chybe uzivateli
        /// </summary>
        /// <param name="exCollection">Kolekce chyb</param>
        /// <param name="session">GUID session uzivatele</param>
        /// <param name="loginName">Prihlasovaci jmeno uzivatele</param>
        /// <param name="Agenda">Agenda</param>
        /// <param name="Modalni">Zda se chyba zobrazi modalne</param>
        /// <param name="LifeTime">Cas po ktery bude hlaska videt</param>
        /// <param name="Logovat">Zda se co chyba zaloguje</param>
        /// <param name="IsMultiError">Zda je to hromadny vyskyt stejne chyby</param>
        /// <param name="zmenPopisek">zda se zmeni popisek tlacitka, ktery vyvolal chybu z 'Error' na 'Exception'</param>
        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, PraAgenda Agenda, bool Modalni, int LifeTime, bool Logovat, bool IsMultiError, bool zmenPopisek)
        {
            // Every Exception overload ends here. The false passed before zmenPopisek is fixed and
            // cannot be set by callers.
            System.Collections.Hashtable htOknaNaSchovani = CekaciOkno.HideAllWorkingWindow();
            CYVETOError.UserErrors(ex, session, loginName, Agenda, Modalni, LifeTime, Logovat, IsMultiError, false, zmenPopisek);
            CekaciOkno.ShowAllWorkingWindow(htOknaNaSchovani);
        }
    }
}
