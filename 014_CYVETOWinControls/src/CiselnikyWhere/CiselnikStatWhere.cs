using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikStat (operator, hodnota od - do).
    /// </summary>
    public class CiselnikStatWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikStatWhere()
            : base(
            new CYVETO.EDS.Ciselniky.CiselnikStat(),
            new CYVETO.EDS.Ciselniky.CiselnikStat()) { }
    }
}
