using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhFAPohledavky (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhFAPohledavkyWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhFAPohledavkyWhere()
            : base(
            new CiselnikDruhFAPohledavky(),
            new CiselnikDruhFAPohledavky()) { }
    }
}
