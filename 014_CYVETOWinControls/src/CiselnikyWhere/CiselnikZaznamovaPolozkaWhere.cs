using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikZaznamovaPolozka (operator, hodnota od - do).
    /// </summary>
    public class CiselnikZaznamovaPolozkaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikZaznamovaPolozkaWhere()
            : base(
            new CiselnikZaznamovaPolozka(),
            new CiselnikZaznamovaPolozka()) { }
    }
}
