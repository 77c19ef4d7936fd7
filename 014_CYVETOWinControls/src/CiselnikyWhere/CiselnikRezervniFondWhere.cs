using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikRezervniFond (operator, hodnota od - do).
    /// </summary>
    public class CiselnikRezervniFondWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikRezervniFondWhere()
            : base(
            new CiselnikRezervniFond(),
            new CiselnikRezervniFond()) { }
    }
}
