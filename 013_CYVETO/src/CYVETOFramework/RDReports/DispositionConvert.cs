using System.Collections.Generic;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Prevod kodu dispozice ve sloupci dispozice ('P' soukroma, 'S' sdilena) na DispositionEnum.
    /// </summary>
    public static class DispositionConvert
    {
        public static readonly Dictionary<char, DispositionEnum> DispositionCharToEnum = new Dictionary<char, DispositionEnum>
        {
            { 'P', DispositionEnum.Private },
            { 'S', DispositionEnum.Shared }
        };
    }
}
