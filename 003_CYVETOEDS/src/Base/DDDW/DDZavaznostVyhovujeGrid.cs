/*
 * Grid drop-down with a two-item yes/no list whose codes are identical to their displayed texts.
 * For example, selecting "Ano" stores the code "Ano".
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using System.Collections.Generic;
using System.Linq;

namespace CYVETO.EDS.Base.DDDW
{
    public class DDZavaznostVyhovujeGrid : DDGridPredek
    {
        public DDZavaznostVyhovujeGrid()
        {
            List<DropDownSeznam.DDItem> _items = new List<DropDownSeznam.DDItem>();
            _items.Add(new DropDownSeznam.DDItem("Ano", "Ano"));
            _items.Add(new DropDownSeznam.DDItem("Ne", "Ne"));

            DropDownSeznam _ds = new DropDownSeznam();
            _ds.Items = _items.ToArray();
            
            base.DDItems = _ds;
        }
    }
}
