using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikFAPrijate (operator, hodnota od - do).
    /// </summary>
    public class CiselnikFAPrijateWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikFAPrijateWhere()
            : base(
            new CiselnikFAPrijate(),
            new CiselnikFAPrijate()) { }
    }
}
