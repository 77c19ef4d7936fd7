using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikInProjektInterni (operator, hodnota od - do).
    /// </summary>
    public class CiselnikInProjektInterniWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikInProjektInterniWhere()
            : base(
            new CiselnikInProjektInterni(),
            new CiselnikInProjektInterni()) { }
    }
}
