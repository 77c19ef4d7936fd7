namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník bank, jehož klíčem je kód banky (ne id).
    /// </summary>
    public class CiselnikBankaKod : CiselnikBanka
    {
        public CiselnikBankaKod()
        {
            this.KeyField = "kodBanky";
        }
    }
}
