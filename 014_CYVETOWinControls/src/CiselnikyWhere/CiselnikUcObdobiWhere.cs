using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUcObdobi (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUcObdobiWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor; Ktera obdobi ciselnik nabizi (predava se CiselnikUcObdobi).
        /// </summary>
        public CiselnikUcObdobiWhere(int jakaObdobi)
            : base(
            new CiselnikUcObdobi(jakaObdobi),
            new CiselnikUcObdobi(jakaObdobi)) { }
    }
}
