using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Uzivatele nelze odhlasit (z pokladny apod.), dokud nejsou ukonceny zavisle agendy.
    /// </summary>
    [Serializable]
    public class POUzivateleNelzeOdlogovatException : Exception
    {
        public POUzivateleNelzeOdlogovatException(string message)
            : base(message)
        {
        }
    }
}
