using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Chyba, ktera se jen zapise do logu chyb, uzivateli se nezobrazi.
    /// </summary>
    [Serializable]
    public class OnlyErrorLogException : Exception
    {
        public OnlyErrorLogException(string message)
            : base(message)
        {
        }
    }
}
