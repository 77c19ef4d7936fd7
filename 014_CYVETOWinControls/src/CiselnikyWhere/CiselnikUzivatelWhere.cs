using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUzivatel (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUzivatelWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUzivatelWhere()
            : base(
            new CiselnikUzivatel(),
            new CiselnikUzivatel()) { }
    }
}
