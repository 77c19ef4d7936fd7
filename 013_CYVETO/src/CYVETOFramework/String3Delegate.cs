namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Volani metody se tremi texty (Invoke do vlakna UI).
    /// </summary>
    public delegate void String3Delegate(string s1, string s2, string s3);
}
