namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Starsi jmeno tridy CYVETO.Client.Agendy (spousteni agend); vse dedi od ni.
    /// </summary>
    public class Agendy : CYVETO.Client.Agendy
    {
    }
}
