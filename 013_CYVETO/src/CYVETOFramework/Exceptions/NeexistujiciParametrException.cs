/*
 * Exception for a parameter missing from the parameter table; it carries the missing parameter's
 * name in NazevParametru.
 */
using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Pozadovany parametr neni inicializovan v tabulce parametru.
    /// </summary>
    [Serializable]
    public class NeexistujiciParametrException : Exception
    {
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        private string nazevParametru;

        public NeexistujiciParametrException(string message, string nazevParametru)
            : base(message)
        {
            this.nazevParametru = nazevParametru;
        }

        public string NazevParametru
        {
            get { return nazevParametru; }
        }
    }
}
