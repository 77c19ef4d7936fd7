using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Chyba, ktera se uzivateli nezobrazuje (slouzi k preruseni akce).
    /// </summary>
    [Serializable]
    public class InvisibleException : Exception
    {
        public InvisibleException()
        {
        }

        public InvisibleException(string message)
            : base(message)
        {
        }
    }
}
