namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Volani metody bez parametru (Invoke do vlakna UI).
    /// </summary>
    public delegate void EmptyDelegate();
}
