using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikFaDPHVzorPol (operator, hodnota od - do).
    /// </summary>
    public class CiselnikFaDPHVzorPolWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikFaDPHVzorPolWhere()
            : base(
            new CiselnikFaDPHVzorPol(),
            new CiselnikFaDPHVzorPol()) { }
    }
}
