using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikPobocka (operator, hodnota od - do).
    /// </summary>
    public class CiselnikPobockaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikPobockaWhere()
            : base(
            new CiselnikPobocka(),
            new CiselnikPobocka()) { }
    }
}
