using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikSmlouvaFakturacniEtapaStav (operator, hodnota od - do).
    /// </summary>
    public class CiselnikSmlouvaFakturacniEtapaStavWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikSmlouvaFakturacniEtapaStavWhere()
            : base(
            new CiselnikSmlouvaFakturacniEtapaStav(),
            new CiselnikSmlouvaFakturacniEtapaStav()) { }
    }
}
