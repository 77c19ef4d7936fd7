using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikMernaJednotka (operator, hodnota od - do).
    /// </summary>
    public class CiselnikMernaJednotkaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikMernaJednotkaWhere()
            : base(
            new CiselnikMernaJednotka(),
            new CiselnikMernaJednotka()) { }
    }
}
