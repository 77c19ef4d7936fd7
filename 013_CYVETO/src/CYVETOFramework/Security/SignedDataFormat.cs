namespace CYVETO.CYVETOFramework.Security
{
    /// <summary>
    /// Podoba podepsanych dat: dokument s vlozenym podpisem (PDF), oddeleny podpis, nebo nepodepsany original.
    /// </summary>
    public enum SignedDataFormat
    {
        Original,
        Signed,
        Detached
    }
}
