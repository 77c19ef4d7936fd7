using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUcSlozkaMzdy (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUcSlozkaMzdyWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUcSlozkaMzdyWhere()
            : base(
            new CiselnikUcSlozkaMzdy(),
            new CiselnikUcSlozkaMzdy()) { }
    }
}
