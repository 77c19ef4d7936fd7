using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikOrganizace (operator, hodnota od - do).
    /// </summary>
    public class CiselnikOrganizaceWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikOrganizaceWhere()
            : base(
            new CiselnikOrganizace(),
            new CiselnikOrganizace()) { }
    }
}
