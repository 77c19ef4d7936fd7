/*
 * Returns a new CYVETOTreeViewProAgendu on each call, typed as the agenda tree view interface.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.Prizpusobeni;

namespace CYVETO.XAMLControls.Prizpusobeni
{
    public class XAMLTreeViewAgenda : IGetTreeViewProAgendu
    {
        public CYVETO.Prizpusobeni.ITreeViewProAgendu GetTreeViewProAgendu()
        {
            return new CYVETOTreeViewProAgendu();
        }
    }
}
