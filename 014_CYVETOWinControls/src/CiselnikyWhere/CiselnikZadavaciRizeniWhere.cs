using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikZadavaciRizeni (operator, hodnota od - do).
    /// </summary>
    public class CiselnikZadavaciRizeniWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikZadavaciRizeniWhere()
            : base(
            new CiselnikZadavaciRizeni(),
            new CiselnikZadavaciRizeni()) { }
    }
}
