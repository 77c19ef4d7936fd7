/*
 * Reads a POP3 mailbox over a raw TCP connection, optionally wrapped in SslStream. Both public
 * methods open a TcpClient and pass it to prihlasSe, which reads the greeting and sends USER and
 * PASS. Every command then goes through prikaz, which writes one line and demands a single "+OK"
 * reply line. NactiZpravy takes its settings from stored parameters, fetches every message with
 * RETR and ends with QUIT, never deleting anything on the server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.CYVETOFramework.Mail
{
    /// <summary>
    /// Nacitani posty ze schranky POP3 (parametry modulu EL: MAILPOP3Servername, MAILPort, MAILUseSSL,
    /// MAILPOP3Username, MAILPOP3Password). Zprava je cely zdrojovy text (.eml) v kodovani ISO-8859-1.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cMailLoader : cBaseForSingl
    {
        /// <summary>
        /// One byte per character, so every byte of a raw message decodes to one character and
        /// commands go out byte for byte.
        /// </summary>
        private static readonly Encoding Kodovani = Encoding.GetEncoding(28591);

        public cMailLoader()
        {
        }

        /// <summary>
        /// Prihlasi se ke schrance a odhlasi; neuspech vyhodi vyjimku s odpovedi serveru.
        /// </summary>
        [MethodSingl]
        public void TestSpojeni(string server, short port, bool ssl, string ucet, string heslo)
        {
            // The TcpClient constructor already connects, so an unreachable server fails here
            // before any POP3 exchange; the using block closes the socket even if login throws.
            using (TcpClient klient = new TcpClient(server, port))
            {
                StreamReader cteni;
                Stream proud = prihlasSe(klient, server, ssl, ucet, heslo, out cteni);
                prikaz(proud, cteni, "QUIT");
            }
        }

        /// <summary>
        /// Vsechny zpravy schranky ze sId parametru (bez mazani ze serveru).
        /// </summary>
        [MethodSingl]
        public List<string> NactiZpravy(DBGuid sId)
        {
            List<string> zpravy = new List<string>();
            string server = cParametry.DejHodnotu("MAILPOP3Servername", sId, "EL");
            using (TcpClient klient = new TcpClient(server, Convert.ToInt32(cParametry.DejHodnotu("MAILPort", sId, "EL"))))
            {
                StreamReader cteni;
                Stream proud = prihlasSe(klient, server, UserFunction.GetBoolFromString(cParametry.DejHodnotu("MAILUseSSL", sId, "EL")),
                    cParametry.DejHodnotu("MAILPOP3Username", sId, "EL"), new Security.Cipher().Decrypt(cParametry.DejHodnotu("MAILPOP3Password", sId, "EL")), out cteni);
                // STAT answers "+OK count size", e.g. "+OK 3 5120" gives pocet 3, so messages 1 to
                // 3 are fetched, as POP3 numbers them from 1.
                int pocet = int.Parse(prikaz(proud, cteni, "STAT").Split(' ')[1]);
                for (int i = 1; i <= pocet; i++)
                {
                    // prikaz consumes only the "+OK" status line of RETR; the message body follows
                    // and is read by the loop below.
                    prikaz(proud, cteni, "RETR " + i);
                    StringBuilder zprava = new StringBuilder();
                    string radek;
                    // The body ends at a line holding a single dot; a line starting ".." had a dot
                    // added by the server, so "..abc" is kept as ".abc". Lines are rejoined with
                    // CRLF.
                    while ((radek = cteni.ReadLine()) != null && radek != ".")
                        zprava.Append(radek.StartsWith("..") ? radek.Substring(1) : radek).Append("\r\n");
                    zpravy.Add(zprava.ToString());
                }
                prikaz(proud, cteni, "QUIT");
            }
            return zpravy;
        }

        private static Stream prihlasSe(TcpClient klient, string server, bool ssl, string ucet, string heslo, out StreamReader cteni)
        {
            Stream proud = klient.GetStream();
            if (ssl)
            {
                SslStream sslProud = new SslStream(proud);
                sslProud.AuthenticateAsClient(server);
                proud = sslProud;
            }
            cteni = new StreamReader(proud, Kodovani);
            // The greeting must be read before the first command, or every later reply would be
            // read one line late.
            prikaz(proud, cteni, null);
            prikaz(proud, cteni, "USER " + ucet);
            prikaz(proud, cteni, "PASS " + heslo);
            return proud;
        }

        /// <summary>
        /// Posle prikaz (null = jen precte uvitani) a vrati odpoved "+OK ..."; jinou odpoved vyhodi.
        /// </summary>
        private static string prikaz(Stream proud, StreamReader cteni, string text)
        {
            if (text != null)
            {
                byte[] data = Kodovani.GetBytes(text + "\r\n");
                proud.Write(data, 0, data.Length);
            }
            string odpoved = cteni.ReadLine();
            if (odpoved == null || !odpoved.StartsWith("+OK"))
                throw new Exception("Server POP3 odmítl požadavek: " + odpoved);
            return odpoved;
        }
    }
}
