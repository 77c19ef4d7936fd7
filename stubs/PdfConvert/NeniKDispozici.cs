// Stand-in for the PDF engine's failure: the message every conversion or signature that the engine would do gives here.
using System;

namespace PdfConvert
{
    /// <summary>
    /// Prevod nebo podpis, ktery by udelal PDF engine; ten tady neni, proto se ohlasi vyjimkou.
    /// </summary>
    public class NeniKDispoziciException : NotSupportedException
    {
        public NeniKDispoziciException(string coNeniKDispozici)
            : base(coNeniKDispozici + " zde není k dispozici (chybí PDF engine).")
        {
        }
    }
}
