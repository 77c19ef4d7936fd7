using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem DDCiselnikFM (operator, hodnota od - do).
    /// </summary>
    public class DDCiselnikFMWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public DDCiselnikFMWhere()
            : base(
            new DDCiselnikFM(),
            new DDCiselnikFM()) { }
    }
}
