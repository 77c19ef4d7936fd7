namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Celá čísla jen aktuálních účtů vlastněných útvary.
    /// </summary>
    public class CiselnikBankovniUcetCelyUtvarNew : CiselnikBankovniUcet
    {
        public CiselnikBankovniUcetCelyUtvarNew()
            : base(true, "cObjectName = 'cUtvar'", true)
        {
        }
    }
}
