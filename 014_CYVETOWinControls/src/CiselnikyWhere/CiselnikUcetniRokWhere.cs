using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUcetniRok (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUcetniRokWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUcetniRokWhere()
            : base(
            new CiselnikUcetniRok(),
            new CiselnikUcetniRok()) { }
    }
}
