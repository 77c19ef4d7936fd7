using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem DDCiselnikTypuPis (operator, hodnota od - do).
    /// </summary>
    public class DDCiselnikTypuPisWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public DDCiselnikTypuPisWhere()
            : base(
            new DDCiselnikTypuPis(true),
            new DDCiselnikTypuPis(true)) { }
    }
}
