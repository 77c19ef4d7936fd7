using System;
using System.IO;
using System.Net.Mail;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Odesila hlaseni (napr. o chybe) e-mailem pres SMTP server z parametru SMTPmailServer (modul GC);
    /// odesilatelem je adresa z parametru MAILEmail (modul EL) se jmenem prihlaseneho uzivatele.
    /// </summary>
    public class MailClient
    {
        private readonly string smtpServer;
        private readonly string odesilatel;
        private readonly string jmenoOdesilatele;

        /// <summary>
        /// jeSQLChyba: hlaseni se tyka chyby SQL (volajici ho predavaji; na odeslani nema vliv).
        /// </summary>
        public MailClient(DBGuid sessionId, DBString loginName, bool jeSQLChyba)
        {
            this.smtpServer = cParametry.DejHodnotu("SMTPmailServer", sessionId, "GC");
            this.odesilatel = cParametry.DejHodnotu("MAILEmail", sessionId, "EL");
            this.jmenoOdesilatele = Convert.ToString(loginName);
        }

        /// <summary>
        /// Je nastaven SMTP server i adresa odesilatele.
        /// </summary>
        public bool CanSendMail
        {
            get { return !string.IsNullOrWhiteSpace(smtpServer) && !string.IsNullOrWhiteSpace(odesilatel); }
        }

        /// <summary>
        /// Odesle zpravu adresatovi (vice adres oddelenych carkou), existujici soubor prilohy prilozi.
        /// Vrati false, kdyz nelze odeslat nebo neni adresat; chyba SMTP se vyhodi.
        /// </summary>
        public bool SendMail(string adresat, string predmet, string text, string priloha)
        {
            if (!CanSendMail || string.IsNullOrWhiteSpace(adresat))
                return false;
            using (MailMessage zprava = new MailMessage())
            {
                zprava.From = new MailAddress(odesilatel, jmenoOdesilatele);
                zprava.To.Add(adresat);
                zprava.Subject = predmet;
                zprava.Body = text;
                if (!string.IsNullOrEmpty(priloha) && File.Exists(priloha))
                    zprava.Attachments.Add(new Attachment(priloha));
                using (SmtpClient smtp = new SmtpClient(smtpServer))
                {
                    smtp.UseDefaultCredentials = true;
                    smtp.Send(zprava);
                }
            }
            return true;
        }
    }
}
