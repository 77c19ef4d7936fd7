namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Celá čísla účtů (i neaktuální) vlastněných pobočkami.
    /// </summary>
    public class CiselnikBankovniUcetCelyPobocka : CiselnikBankovniUcet
    {
        public CiselnikBankovniUcetCelyPobocka()
            : base(false, "cObjectName = 'cPobocka'", true)
        {
        }
    }
}
