using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Chyba, ktera se uzivateli zobrazi jen jako hlaska v MessageBoxu.
    /// </summary>
    [Serializable]
    public class OnlyMessageBoxException : Exception
    {
        public OnlyMessageBoxException(string message)
            : base(message)
        {
        }
    }
}
