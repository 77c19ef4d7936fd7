using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikInUkazatelINZdroje (operator, hodnota od - do).
    /// </summary>
    public class CiselnikInUkazatelINZdrojeWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikInUkazatelINZdrojeWhere()
            : base(
            new CiselnikInUkazatelINZdroje(),
            new CiselnikInUkazatelINZdroje()) { }
    }
}
