namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Tovarna seznamu (gridu) agend pro jedno uzivatelske rozhrani (WinForms, WPF).
    /// </summary>
    public interface IAgendaGridFactory
    {
        IDataGridProAgendu CreateAgendaGrid(object _praAgenda);

        IDataGridProAgendu CreateAgendaGrid();
    }
}
