using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Modul (agenda) uz je v seznamu spustenych agend, druha instance se nepridava.
    /// </summary>
    [Serializable]
    public class ExModulUzBezi : Exception
    {
        public ExModulUzBezi()
        {
        }
    }
}
