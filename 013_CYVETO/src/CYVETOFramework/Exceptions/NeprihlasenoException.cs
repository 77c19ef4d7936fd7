/*
 * Exception that marks an action attempted without a logged-in user.
 */
using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Akce vyzaduje prihlaseneho uzivatele.
    /// </summary>
    [Serializable]
    public class NeprihlasenoException : Exception
    {
        public NeprihlasenoException()
        {
        }

        public NeprihlasenoException(string message)
            : base(message)
        {
        }
    }
}
