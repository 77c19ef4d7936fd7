using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikKonstSymbol (operator, hodnota od - do).
    /// </summary>
    public class CiselnikKonstSymbolWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikKonstSymbolWhere()
            : base(
            new CiselnikKonstSymbol(),
            new CiselnikKonstSymbol()) { }
    }
}
