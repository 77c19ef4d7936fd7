namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Dispozice sestavy: soukromou sestavu meni jen jeji vlastnik, sdilenou kazdy.
    /// </summary>
    public enum DispositionEnum
    {
        Private,
        Shared
    }
}
