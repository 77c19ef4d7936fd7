namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Okno pro agendy, ve kterem lze spustit test pameti agendy (MemoryTestLauncher): agendu v nem
    /// otevre a zavre MemoryTestThread.
    /// </summary>
    public interface IMemoryTestFormProAgendu
    {
    }
}
