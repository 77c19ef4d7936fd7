using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUsTypDokladu (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUsTypDokladuWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUsTypDokladuWhere()
            : base(
            new CiselnikUsTypDokladu(),
            new CiselnikUsTypDokladu()) { }
    }
}
