using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem DDCisObecneDisp (operator, hodnota od - do).
    /// </summary>
    public class DDCisObecneDispWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public DDCisObecneDispWhere()
            : base(
            new DDCisObecneDisp(),
            new DDCisObecneDisp()) { }
    }
}
