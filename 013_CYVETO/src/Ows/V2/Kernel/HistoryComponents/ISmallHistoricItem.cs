namespace CYVETO.Ows.V2.Kernel.HistoryComponents
{
    /// <summary>
    /// Jedna zmena objektu urcena k zapisu do historie (CYVETOTransactionInfo.LateHistoryRecord ji drzi do konce transakce).
    /// </summary>
    public interface ISmallHistoricItem
    {
    }
}
