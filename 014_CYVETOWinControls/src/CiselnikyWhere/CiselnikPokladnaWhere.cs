using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikPokladna (operator, hodnota od - do).
    /// </summary>
    public class CiselnikPokladnaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikPokladnaWhere()
            : base(
            new CiselnikPokladna(),
            new CiselnikPokladna()) { }
    }
}
