using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikZadavaciRizeniDruh (operator, hodnota od - do).
    /// </summary>
    public class CiselnikZadavaciRizeniDruhWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikZadavaciRizeniDruhWhere()
            : base(
            new CiselnikZadavaciRizeniDruh(),
            new CiselnikZadavaciRizeniDruh()) { }
    }
}
