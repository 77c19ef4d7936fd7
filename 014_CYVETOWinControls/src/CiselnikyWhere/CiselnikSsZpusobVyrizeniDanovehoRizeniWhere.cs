using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikSsZpusobVyrizeniDanovehoRizeni (operator, hodnota od - do).
    /// </summary>
    public class CiselnikSsZpusobVyrizeniDanovehoRizeniWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikSsZpusobVyrizeniDanovehoRizeniWhere()
            : base(
            new CiselnikSsZpusobVyrizeniDanovehoRizeni(),
            new CiselnikSsZpusobVyrizeniDanovehoRizeni()) { }
    }
}
