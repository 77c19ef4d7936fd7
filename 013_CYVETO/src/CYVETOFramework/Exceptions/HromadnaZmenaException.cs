using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Chyba jedne polozky pri hromadne zmene; sbira se do ExceptionCollection. Message nese oznaceni polozky, InnerException vlastni chybu.
    /// </summary>
    [Serializable]
    public class HromadnaZmenaException : Exception
    {
        private Guid uid;
        private DBGuid sessionID;

        public HromadnaZmenaException(string polozka, Exception innerException, DBGuid sessionID)
            : base(polozka, innerException)
        {
            this.uid = Guid.NewGuid();
            this.sessionID = sessionID;
        }

        /// <summary>
        /// Identifikator teto chyby.
        /// </summary>
        public Guid UID
        {
            get { return uid; }
        }

        /// <summary>
        /// Session, ve ktere chyba vznikla.
        /// </summary>
        public DBGuid SessionID
        {
            get { return sessionID; }
        }
    }
}
