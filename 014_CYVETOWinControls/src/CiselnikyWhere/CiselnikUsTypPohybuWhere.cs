using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUsTypPohybu (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUsTypPohybuWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUsTypPohybuWhere()
            : base(
            new CiselnikUsTypPohybu(),
            new CiselnikUsTypPohybu()) { }
    }
}
