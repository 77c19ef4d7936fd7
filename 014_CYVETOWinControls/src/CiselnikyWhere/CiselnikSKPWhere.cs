using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikSKP (operator, hodnota od - do).
    /// </summary>
    public class CiselnikSKPWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikSKPWhere()
            : base(
            new CiselnikSKP(),
            new CiselnikSKP()) { }
    }
}
