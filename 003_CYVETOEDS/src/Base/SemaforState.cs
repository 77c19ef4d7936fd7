namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Stav zamku (semaforu) prenosu dat.
    /// </summary>
    public enum SemaforState
    {
        Odemceno = 0,
        Zamceno = 1
    }
}
