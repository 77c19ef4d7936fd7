namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Prizpusobeni konkretni aplikace: nastaveni jejich UI promennych pri startu.
    /// </summary>
    public interface IPrizpusobeniAplikace
    {
        void SetCustomApplicationUIVariables();
    }
}
