using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikTypRozOpatreni (operator, hodnota od - do).
    /// </summary>
    public class CiselnikTypRozOpatreniWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikTypRozOpatreniWhere()
            : base(
            new CiselnikTypRozOpatreni(),
            new CiselnikTypRozOpatreni()) { }
    }
}
