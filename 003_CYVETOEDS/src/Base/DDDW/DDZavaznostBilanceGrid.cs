/*
 * Adds nothing, so it offers exactly the five-item list built by its parent.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Base.DDDW
{
    public class DDZavaznostBilanceGrid : DDZavaznostParametryGrid
    {
        public DDZavaznostBilanceGrid()
        {

        }
    }
}
