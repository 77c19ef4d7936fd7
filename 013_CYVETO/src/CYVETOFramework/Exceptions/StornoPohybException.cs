/*
 * Exception that reports a movement which cannot be cancelled.
 */
using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Pohyb nelze stornovat.
    /// </summary>
    [Serializable]
    public class StornoPohybException : Exception
    {
        public StornoPohybException(string message)
            : base(message)
        {
        }
    }
}
