using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikRTSpravceRozpoctuKapitola (operator, hodnota od - do).
    /// </summary>
    public class CiselnikRTSpravceRozpoctuKapitolaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikRTSpravceRozpoctuKapitolaWhere()
            : base(
            new CiselnikRTSpravceRozpoctuKapitola(),
            new CiselnikRTSpravceRozpoctuKapitola()) { }
    }
}
