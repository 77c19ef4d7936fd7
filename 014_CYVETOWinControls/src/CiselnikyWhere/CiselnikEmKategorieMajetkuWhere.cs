using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikEMKategorieMajetku (operator, hodnota od - do).
    /// </summary>
    public class CiselnikEmKategorieMajetkuWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikEmKategorieMajetkuWhere()
            : base(
            new CiselnikEMKategorieMajetku(),
            new CiselnikEMKategorieMajetku()) { }
    }
}
