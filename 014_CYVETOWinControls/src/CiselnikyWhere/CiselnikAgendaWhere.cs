using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikAgenda (operator, hodnota od - do).
    /// </summary>
    public class CiselnikAgendaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikAgendaWhere()
            : base(
            new CiselnikAgenda(),
            new CiselnikAgenda()) { }
    }
}
