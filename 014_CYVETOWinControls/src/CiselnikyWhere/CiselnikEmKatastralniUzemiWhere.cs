using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikEmKatastralniUzemi (operator, hodnota od - do).
    /// </summary>
    public class CiselnikEmKatastralniUzemiWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikEmKatastralniUzemiWhere()
            : base(
            new CiselnikEmKatastralniUzemi(),
            new CiselnikEmKatastralniUzemi()) { }
    }
}
