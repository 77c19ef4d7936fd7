using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem DDCiselnikExtSubj (operator, hodnota od - do).
    /// </summary>
    public class DDCiselnikExtSubjWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public DDCiselnikExtSubjWhere()
            : base(
            new DDCiselnikExtSubj(),
            new DDCiselnikExtSubj()) { }
    }
}
