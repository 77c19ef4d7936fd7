/*
 * Every path writes the exception to the trace first and only then decides whether to show it.
 * jenDoLogu walks the whole InnerException chain, so a log-only type wrapped at any depth prevents
 * display, and potlacitZobrazeni prevents all display during an automat run.
 * GetExceptionMessageCYVETOPopis builds the user text, while developers see the full ex.ToString()
 * in an InfoWindows window instead of a plain message box. Non-modal or timed errors get a small
 * form built here.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zpracovani chyb pro uzivatele: chybu zaloguje do trace, InvisibleException a
    /// OnlyErrorLogException jen zaloguje, ostatni zobrazi (modalne, nebo nemodalne s dobou
    /// zobrazeni LifeTime v sekundach). Pri automatu s potlacenim chyb se nic nezobrazuje.
    /// </summary>
    public static class CYVETOError
    {
        public static void UserErrors(Exception ex)
        {
            // Uses the current session and login, no agenda, modal, no timeout, and logging on.
            UserErrors(ex, Session.Current.ID, Session.Current.LoginName, null, true, 0, true, false, false, false);
        }

        /// <summary>
        /// Chyby z kolekce se zaloguji a zobrazi v jednom okne jako tabulka (sloupce s nadpisy
        /// Polozka a Popis kolekce).
        /// </summary>
        public static void UserErrors(ExceptionCollection exCollection, DBGuid session, DBString loginName, PraAgenda Agenda)
        {
            DataTable tab = new DataTable();
            tab.Columns.Add("polozka");
            tab.Columns.Add("popis");
            foreach (Exception ex in exCollection)
            {
                // Every exception is logged, including log-only ones; only the others become table
                // rows.
                zaloguj(ex, session, loginName, Agenda);
                // Each row shows ex.Message, plus the description of its inner exception when
                // there is one, otherwise of the exception itself.
                if (!jenDoLogu(ex))
                    tab.Rows.Add(ex.Message, GetExceptionMessageCYVETOPopis(ex.InnerException ?? ex));
            }
            // Nothing is shown for an empty collection, for one with only log-only errors, or
            // during suppression; logging has already happened.
            if (tab.Rows.Count == 0 || potlacitZobrazeni())
                return;
            Hashtable nadpisy = new Hashtable();
            nadpisy["polozka"] = string.IsNullOrEmpty(exCollection.Polozka) ? "Položka" : exCollection.Polozka;
            nadpisy["popis"] = string.IsNullOrEmpty(exCollection.Popis) ? "Popis" : exCollection.Popis;
            // Only the table is shown, with no detail text, default height and width (-1), and
            // modal.
            InfoWindows.UserInfo(nadpis(Agenda, false), null, null, tab, nadpisy, -1, -1, session, true);
        }

        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, PraAgenda Agenda, bool Modalni, int LifeTime, bool Logovat, bool IsMultiError, bool zmenPopisek)
        {
            // Forwards with jenZalogovat false.
            UserErrors(ex, session, loginName, Agenda, Modalni, LifeTime, Logovat, IsMultiError, false, zmenPopisek);
        }

        /// <param name="jenZalogovat">Chybu jen zalogovat, nezobrazovat</param>
        /// <param name="zmenPopisek">Nadpis okna Exception misto Chyba</param>
        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, PraAgenda Agenda, bool Modalni, int LifeTime, bool Logovat, bool IsMultiError, bool jenZalogovat, bool zmenPopisek)
        {
            if (ex == null)
                return;
            // Log-only exceptions are written even when Logovat is false.
            if (Logovat || jenDoLogu(ex))
                zaloguj(ex, session, loginName, Agenda);
            if (jenZalogovat || jenDoLogu(ex) || potlacitZobrazeni())
                return;

            string text = GetExceptionMessageCYVETOPopis(ex);
            if (IsMultiError)
                text = "Chyba nastala u více záznamů:" + Environment.NewLine + text;
            // Only developer users get the full exception text; other users see just the message
            // chain.
            string detail = AvTrace.UserType == AvTrace.UserTypeEnum.Developer ? ex.ToString() : null;
            // A LifeTime of zero or less counts as no timeout; this modal case uses MessageBox for
            // normal users and InfoWindows with the detail for developers.
            if (Modalni && LifeTime <= 0)
            {
                if (detail == null)
                    MessageBox.Show(text, nadpis(Agenda, zmenPopisek), MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    InfoWindows.UserInfo(text, detail, session, true);
                return;
            }
            // Timed or non-modal errors use this small form, which shows only the message chain,
            // even for developers.
            Form okno = new Form();
            okno.Text = nadpis(Agenda, zmenPopisek);
            okno.StartPosition = FormStartPosition.CenterScreen;
            okno.ShowInTaskbar = false;
            okno.Width = 420;
            okno.Height = 160;
            Label lbl = new Label();
            lbl.Dock = DockStyle.Fill;
            lbl.Padding = new Padding(8);
            lbl.Text = text;
            okno.Controls.Add(lbl);
            if (LifeTime > 0)
            {
                Timer casovac = new Timer();
                // LifeTime is in seconds, e.g. 5 gives a 5000 ms interval.
                casovac.Interval = LifeTime * 1000;
                // The timer stops and disposes itself on the first tick before closing the window,
                // so it fires only once.
                casovac.Tick += delegate { casovac.Stop(); casovac.Dispose(); okno.Close(); };
                casovac.Start();
            }
            if (Modalni)
            {
                okno.ShowDialog();
                // A modal form must be disposed explicitly; a form opened with Show is disposed by
                // WinForms when it closes.
                okno.Dispose();
            }
            else
                okno.Show();
        }

        /// <summary>
        /// Provede akci; chybu z ni zobrazi jen vyvojari, ostatnim ji jen zaloguje.
        /// </summary>
        public static void UserErrorsDeveloperOnlyHandled(Action akce)
        {
            try
            {
                akce();
            }
            catch (Exception ex)
            {
                bool vyvojar = AvTrace.UserType == AvTrace.UserTypeEnum.Developer;
                // For non-developers jenZalogovat is true, so the error is logged but not shown;
                // in both cases the exception goes no further.
                UserErrors(ex, Session.Current.ID, Session.Current.LoginName, null, true, 0, true, false, !vyvojar, false);
            }
        }

        /// <summary>
        /// Zapise chybu do trace (s tridou a metodou); sama nikdy nevyhodi vyjimku.
        /// </summary>
        public static void ZalogujExceptionANikdyNespadni(Exception ex, string trida, string metoda)
        {
            try
            {
                // A null exception still logs the class.method prefix.
                AvTrace.WriteToTrace(trida + "." + metoda + ": " + (ex == null ? "" : ex.ToString()), null, AvTrace.TraceType.Error, Convert.ToString(Session.Current.ID));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Text chyby pro uzivatele: zpravy vnorenych vyjimek od vnejsi po nejvnitrnejsi (bez obalu
        /// TargetInvocationException), bez opakovani stejne zpravy.
        /// </summary>
        public static string GetExceptionMessageCYVETOPopis(Exception ex)
        {
            string text = "";
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                // The wrapper is skipped only when it has an inner exception, which the next loop
                // pass handles.
                if (e is TargetInvocationException && e.InnerException != null)
                    continue;
                // Duplicates are dropped by containment: an outer message equal to an inner one,
                // or an inner message that is a substring of the text collected so far, is not
                // added again.
                if (e.Message.Length > 0 && text.IndexOf(e.Message, StringComparison.Ordinal) < 0)
                    text += (text.Length > 0 ? Environment.NewLine : "") + e.Message;
            }
            return text;
        }

        private static bool jenDoLogu(Exception ex)
        {
            for (Exception e = ex; e != null; e = e.InnerException)
                if (e is InvisibleException || e is OnlyErrorLogException)
                    return true;
            return false;
        }

        private static bool potlacitZobrazeni()
        {
            return AvTrace.Automat.PotlacitVeskereChyby;
        }

        private static void zaloguj(Exception ex, DBGuid session, DBString loginName, PraAgenda agenda)
        {
            string text = (agenda != null ? agenda.Label + " " : "") + Convert.ToString(loginName) + ": " + ex.ToString();
            // Newlines are replaced by "|" so that each error stays on one trace line.
            AvTrace.WriteToTrace(text.Replace(Environment.NewLine, "|"), null, AvTrace.TraceType.Error, Convert.ToString(session));
        }

        private static string nadpis(PraAgenda agenda, bool zmenPopisek)
        {
            // The title is "Exception" or "Chyba", followed by " - " and the agenda label when
            // there is an agenda.
            string nadpis = zmenPopisek ? "Exception" : "Chyba";
            if (agenda != null)
                nadpis += " - " + agenda.Label;
            return nadpis;
        }
    }
}
