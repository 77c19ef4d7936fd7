namespace CYVETO.CYVETOFramework.Security
{
    /// <summary>
    /// Rodina algoritmu podpisu certifikatu, na kterou lze omezit vyber certifikatu (None: bez omezeni).
    /// </summary>
    public enum SignatureAlgorithmFamily
    {
        None = 0,
        SHA1 = 1
    }
}
