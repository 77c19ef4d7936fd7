using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikMenovyKurz (operator, hodnota od - do).
    /// </summary>
    public class CiselnikMenovyKurzWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikMenovyKurzWhere()
            : base(
            new CiselnikMenovyKurz(),
            new CiselnikMenovyKurz()) { }
    }
}
