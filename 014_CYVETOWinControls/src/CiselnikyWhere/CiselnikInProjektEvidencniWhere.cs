using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikInProjektEvidencni (operator, hodnota od - do).
    /// </summary>
    public class CiselnikInProjektEvidencniWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikInProjektEvidencniWhere()
            : base(
            new CiselnikInProjektEvidencni(),
            new CiselnikInProjektEvidencni()) { }
    }
}
