using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Soubor (dokument) nebyl na serveru nalezen.
    /// </summary>
    [Serializable]
    public class FileNotFoundException : Exception
    {
        public FileNotFoundException(string message)
            : base(message)
        {
        }
    }
}
