using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Pokus zmenit hodnotu, kterou uz nelze menit.
    /// </summary>
    [Serializable]
    public class SnahaZmenitHodnotuException : Exception
    {
        public SnahaZmenitHodnotuException()
        {
        }
    }
}
