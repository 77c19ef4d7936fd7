using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Session byla pouzita zpusobem, ktery neni dovolen (napr. neplatna nebo cizi session).
    /// </summary>
    [Serializable]
    public class SpatnePouzitiSessionException : Exception
    {
        public SpatnePouzitiSessionException(string message)
            : base(message)
        {
        }
    }
}
