using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhFAPrijate (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhFAPrijateWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhFAPrijateWhere()
            : base(
            new CiselnikDruhFAPrijate(),
            new CiselnikDruhFAPrijate()) { }
    }
}
