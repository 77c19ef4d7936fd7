using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Uzivatel neni prihlasen k pokladne/obdobi, ktere akce vyzaduje.
    /// </summary>
    [Serializable]
    public class POUzivatelNeprihlasenException : Exception
    {
        public POUzivatelNeprihlasenException(string message)
            : base(message)
        {
        }
    }
}
