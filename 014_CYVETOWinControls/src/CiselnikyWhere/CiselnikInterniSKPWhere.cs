using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikInterniSKP (operator, hodnota od - do).
    /// </summary>
    public class CiselnikInterniSKPWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikInterniSKPWhere()
            : base(
            new CiselnikInterniSKP(),
            new CiselnikInterniSKP()) { }
    }
}
