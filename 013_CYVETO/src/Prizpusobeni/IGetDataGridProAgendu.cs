namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Vytvari seznam (grid) pro agendu.
    /// </summary>
    public interface IGetDataGridProAgendu
    {
        IDataGridProAgendu GetDataGridProAgendu(object _praAgenda);
    }
}
