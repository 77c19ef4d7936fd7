using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUcKod (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUcKodWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUcKodWhere()
            : base(
            new CiselnikUcKod(),
            new CiselnikUcKod()) { }
    }
}
