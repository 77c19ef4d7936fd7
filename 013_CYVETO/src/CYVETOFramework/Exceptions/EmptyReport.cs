using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Sestava nema zadna data a prazdna sestava se nema zobrazit.
    /// </summary>
    [Serializable]
    public class EmptyReport : Exception
    {
        public EmptyReport(string message)
            : base(message)
        {
        }
    }
}
