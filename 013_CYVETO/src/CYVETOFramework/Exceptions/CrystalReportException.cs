using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Chyba pri tisku sestavy; NewMessage je text pro uzivatele.
    /// </summary>
    [Serializable]
    public class CrystalReportException : Exception
    {
        private string newMessage;

        public CrystalReportException(string newMessage, Exception innerException)
            : base(newMessage, innerException)
        {
            this.newMessage = newMessage;
        }

        public string NewMessage
        {
            get { return newMessage; }
        }
    }
}
