using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Hlavicka dokladu uz existuje.
    /// </summary>
    [Serializable]
    public class DuplicitaHlavickyException : Exception
    {
        public DuplicitaHlavickyException(string message)
            : base(message)
        {
        }
    }
}
