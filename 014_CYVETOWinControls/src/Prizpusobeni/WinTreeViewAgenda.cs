/*
 * Implements IGetTreeViewProAgendu by returning a new AvTreeViewSCudly on every call.
 */
namespace CYVETO.WinControls.Prizpusobeni
{
    using CYVETO.Prizpusobeni;
    using CYVETO.WinControls.Agendy;

    public class WinTreeViewAgenda : IGetTreeViewProAgendu
    {
        public ITreeViewProAgendu GetTreeViewProAgendu()
        {
            return new AvTreeViewSCudly();
        }
    }
}
