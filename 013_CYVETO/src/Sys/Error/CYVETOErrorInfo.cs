using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.Sys.Error
{
    /// <summary>
    /// Udaje o jedne chybe pro jeji zpracovani a okno chyby: vyjimka, relace, agenda, texty pro uzivatele,
    /// udaje SQL chyby, zapis do logu a do souboru hlaseni.
    /// </summary>
    public class CYVETOErrorInfo
    {
        public CYVETOErrorInfo(Exception ex, DBGuid session, DBString loginName, object agenda, bool modalni, int lifeTime, bool logovat,
            bool isMultiError, bool zmenPopisek)
        {
            this.Exception = ex;
            this.SessionId = session;
            this.LoginName = loginName;
            this.Agenda = agenda as PraAgenda;
            this.Modalni = modalni;
            this.LifeTime = lifeTime;
            this.Logovat = logovat;
            this.IsMultiError = isMultiError;
            this.ZmenPopisek = zmenPopisek;
            this.Zobrazit = true;
            this.ErrorType = ErrorInfoType.General;
            this.DateOfError = DateTime.Now;
            this.SPID = -1;
            this.SQLCMD = "";
            this.WindowText = (zmenPopisek ? "Exception" : "Chyba") + (this.Agenda != null ? " - " + this.Agenda.Label : "");
        }

        public Exception Exception { get; set; }
        public DBGuid SessionId { get; private set; }
        public DBString LoginName { get; private set; }
        public PraAgenda Agenda { get; private set; }
        public bool Modalni { get; set; }
        public int LifeTime { get; private set; }
        public bool Logovat { get; set; }
        public bool IsMultiError { get; private set; }
        public bool ZmenPopisek { get; private set; }
        public DateTime DateOfError { get; private set; }

        /// <summary>
        /// Chybu uz zpracovala nektera vetev obsluhy.
        /// </summary>
        public bool Osetreno { get; set; }
        public bool Zobrazit { get; set; }
        public ErrorInfoType ErrorType { get; set; }

        public string TextProHlavicku { get; set; }
        public string ErrorMessage { get; set; }
        public string MessageProOnlyInformationException { get; set; }
        /// <summary>
        /// Titulek okna; po neuspesnem zapisu do logu obsahuje "chybu nelze zalogovat".
        /// </summary>
        public string WindowText { get; set; }
        public string Port { get; set; }

        public string SQLServer { get; set; }
        public string SQLMsgNumber { get; set; }
        public string SQLProcName { get; set; }
        public int SQLLineNumber { get; set; }
        public string SQLCMD { get; set; }
        public int SPID { get; set; }

        public string CestakSouboruPrilohy { get; set; }
        public bool PoZavreniOknaVymazatSoubPrilohy { get; set; }

        // Udaje z ZpracovaniCallStack.
        public string Typ { get; private set; }
        public string ErrorClass { get; private set; }
        public string ProcName { get; private set; }
        public string AgendaCaption { get; private set; }
        public string VerzeApl { get; private set; }
        /// <summary>
        /// Text hlaseni pro odeslani (hotline, e-mail): udaje chyby a zasobnik.
        /// </summary>
        public string TextProOdeslani { get; private set; }

        public Type TypeOfException
        {
            get { return this.Exception.GetType(); }
        }

        /// <summary>
        /// Vyjimka je presne typu typ (potomci se nepocitaji).
        /// </summary>
        public bool IsTypeOf(Type typ)
        {
            return this.Exception != null && this.Exception.GetType() == typ;
        }

        /// <summary>
        /// Zapise chybu do trace (agenda, uzivatel, cela vyjimka), pokud se ma logovat; kdyz zapis selze,
        /// prida do WindowText "chybu nelze zalogovat".
        /// </summary>
        public void ErrorLog()
        {
            if (!this.Logovat)
                return;
            try
            {
                string text = (this.Agenda != null ? this.Agenda.Label + " " : "") + Convert.ToString(this.LoginName) + ": " + this.Exception;
                AvTrace.WriteToTrace(text.Replace(Environment.NewLine, "|"), null, AvTrace.TraceType.Error, Convert.ToString(this.SessionId));
            }
            catch
            {
                this.WindowText += " (chybu nelze zalogovat)";
            }
        }

        /// <summary>
        /// Radky zasobniku: pro kazdou vyjimku od vnejsi po nejvnitrnejsi jeji typ a zpravu, pak jeji volani.
        /// </summary>
        public string[] FillStack()
        {
            List<string> radky = new List<string>();
            for (Exception e = this.Exception; e != null; e = e.InnerException)
            {
                radky.Add(e.GetType().FullName + ": " + e.Message);
                if (e.StackTrace != null)
                    radky.AddRange(e.StackTrace.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            }
            return radky.ToArray();
        }

        /// <summary>
        /// Zapise hlaseni o chybe (ucel: hotline, mail, file, print) do souboru; udaje i zasobnik odsadi odsazenim.
        /// </summary>
        public void SaveErrorFile(string odsazeni, string ucel, string soubor)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("Hlášení o chybě (" + ucel + ")");
            text.AppendLine(odsazeni + "Datum: " + this.DateOfError.ToString("d.M.yyyy H:mm:ss"));
            foreach (string radek in (this.TextProOdeslani ?? "").Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                text.AppendLine(odsazeni + radek);
            if (!string.IsNullOrEmpty(this.CestakSouboruPrilohy))
                text.AppendLine(odsazeni + "Příloha: " + this.CestakSouboruPrilohy);
            text.AppendLine("Zásobník:");
            foreach (string radek in this.FillStack())
                text.AppendLine(odsazeni + radek.Trim());
            File.WriteAllText(soubor, text.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Text chyby komunikace s protistranou (server, webova sluzba): zpravy vnorenych vyjimek, u WebException
        /// i stav a adresa odpovedi.
        /// </summary>
        public string VratExceptionEnhancedErrMsg()
        {
            StringBuilder text = new StringBuilder("Chyba komunikace se vzdálenou stranou.");
            for (Exception e = this.Exception; e != null; e = e.InnerException)
            {
                text.Append(Environment.NewLine).Append(e.Message);
                WebException we = e as WebException;
                if (we != null)
                {
                    text.Append(" (stav: ").Append(we.Status);
                    if (we.Response != null)
                        text.Append(", adresa: ").Append(we.Response.ResponseUri);
                    text.Append(")");
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// Vyjimka nebo nektera vnorena je chybou spojeni s protistranou (sit, socket, WCF/remoting endpoint).
        /// </summary>
        public static bool JeToExceptionProblemProtistrany(Exception ex)
        {
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (e is WebException || e is SocketException || e is CYVETOEndpointNotFoundException
                    || e is System.ServiceModel.CommunicationException || e is System.Runtime.Remoting.RemotingException)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Doplni udaje o miste chyby z nejvnitrnejsi vyjimky (typ, trida a metoda), agendu, verzi aplikace
        /// a text hlaseni pro odeslani.
        /// </summary>
        public static void ZpracovaniCallStack(CYVETOErrorInfo errorInfo)
        {
            Exception vnitrni = errorInfo.Exception;
            while (vnitrni.InnerException != null)
                vnitrni = vnitrni.InnerException;
            MethodBase metoda = vnitrni.TargetSite;

            errorInfo.Typ = vnitrni.GetType().FullName;
            errorInfo.ErrorClass = metoda != null && metoda.DeclaringType != null ? metoda.DeclaringType.FullName : "";
            errorInfo.ProcName = metoda != null ? metoda.Name : "";
            errorInfo.AgendaCaption = errorInfo.Agenda != null ? errorInfo.Agenda.Label : "";
            Assembly aplikace = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            errorInfo.VerzeApl = aplikace.GetName().Version.ToString();

            StringBuilder text = new StringBuilder();
            text.AppendLine("Uživatel: " + Convert.ToString(errorInfo.LoginName));
            text.AppendLine("Relace: " + Convert.ToString(errorInfo.SessionId));
            text.AppendLine("Agenda: " + errorInfo.AgendaCaption);
            text.AppendLine("Verze aplikace: " + errorInfo.VerzeApl);
            text.AppendLine("Port: " + errorInfo.Port);
            text.AppendLine("Typ: " + errorInfo.Typ);
            text.AppendLine("Místo: " + errorInfo.ErrorClass + "." + errorInfo.ProcName);
            text.AppendLine("Zpráva: " + errorInfo.ErrorMessage);
            errorInfo.TextProOdeslani = text.ToString();
        }
    }
}
