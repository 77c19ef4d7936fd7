/*
 * Exception for an application server (endpoint) that cannot be reached, carrying the underlying
 * failure.
 */
using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Aplikacni server (endpoint) neni dostupny.
    /// </summary>
    [Serializable]
    public class CYVETOEndpointNotFoundException : Exception
    {
        /// <summary>
        /// Both arguments go to the base, so the original failure is read from InnerException.
        /// </summary>
        public CYVETOEndpointNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
