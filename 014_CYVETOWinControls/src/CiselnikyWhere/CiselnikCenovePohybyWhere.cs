using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikCenovePohyby (operator, hodnota od - do).
    /// </summary>
    public class CiselnikCenovePohybyWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikCenovePohybyWhere()
            : base(
            new CiselnikCenovePohyby(),
            new CiselnikCenovePohyby()) { }
    }
}
