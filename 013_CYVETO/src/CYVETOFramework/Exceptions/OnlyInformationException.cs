using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Chyba, ktera se uzivateli zobrazi jen jako informace (bez detailu chyby a bez zapisu do logu).
    /// </summary>
    [Serializable]
    public class OnlyInformationException : Exception
    {
        public OnlyInformationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Puvodni chyba; obsluha chyb zobrazuje misto teto informace ji, pokud je nastavena.
        /// </summary>
        public Exception HlavniChyba { get; set; }
    }
}
