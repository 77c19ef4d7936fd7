using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikTypuDokladu (operator, hodnota od - do).
    /// </summary>
    public class CiselnikTypuDokladuWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikTypuDokladuWhere()
            : base(
            new CiselnikTypuDokladu(),
            new CiselnikTypuDokladu()) { }
    }
}
