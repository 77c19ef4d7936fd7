using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikModul (operator, hodnota od - do).
    /// </summary>
    public class CiselnikModulWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikModulWhere()
            : base(
            new CiselnikModul(),
            new CiselnikModul()) { }
    }
}
