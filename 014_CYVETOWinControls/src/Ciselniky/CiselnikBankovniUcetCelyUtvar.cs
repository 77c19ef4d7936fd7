namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Celá čísla účtů (i neaktuální) vlastněných útvary.
    /// </summary>
    public class CiselnikBankovniUcetCelyUtvar : CiselnikBankovniUcet
    {
        public CiselnikBankovniUcetCelyUtvar()
            : base(false, "cObjectName = 'cUtvar'", true)
        {
        }
    }
}
