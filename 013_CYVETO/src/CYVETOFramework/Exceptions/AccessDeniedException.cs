using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Uzivatel nema pravo k vlastnosti nebo funkci.
    /// </summary>
    [Serializable]
    public class AccessDeniedException : Exception
    {
        public AccessDeniedException(string message)
            : base(message)
        {
        }
    }
}
