namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Business objekt, ktery se nacita a uklada pres svuj SQL objekt.
    /// </summary>
    public interface ILoadSave
    {
        string SQLObjectName { get; }
    }
}
