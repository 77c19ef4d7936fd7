using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikKapitola (operator, hodnota od - do).
    /// </summary>
    public class CiselnikKapitolaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikKapitolaWhere()
            : base(
            new CiselnikKapitola(),
            new CiselnikKapitola()) { }
    }
}
