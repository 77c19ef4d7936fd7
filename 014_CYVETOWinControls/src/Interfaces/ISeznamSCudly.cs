using CYVETO.Prizpusobeni;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Seznam agendy s cudly: znovunacteni (RefreshDataset, RefreshRow) a udalost o probihajicim nacitani dat.
    /// </summary>
    public interface ISeznamSCudly : ISeznamProMenu, IDataGridProAgendu
    {
    }
}
