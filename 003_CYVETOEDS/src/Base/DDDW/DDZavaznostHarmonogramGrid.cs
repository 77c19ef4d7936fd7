/*
 * Grid drop-down with four fixed codes. It matches the parameter grid's list except for the
 * interval option "int". The constructor writes straight to the inherited DDItems, with no null
 * check.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using System.Collections.Generic;
using System.Linq;

namespace CYVETO.EDS.Base.DDDW
{
    public class DDZavaznostHarmonogramGrid : DDGridPredek
    {
        public DDZavaznostHarmonogramGrid()
        {
            List<DropDownSeznam.DDItem> _items = new List<DropDownSeznam.DDItem>();
            _items.Add(new DropDownSeznam.DDItem("min", "MIN"));
            _items.Add(new DropDownSeznam.DDItem("max", "MAX"));
            _items.Add(new DropDownSeznam.DDItem("pre", "Přesně"));
            _items.Add(new DropDownSeznam.DDItem("ne", "Není"));

            DropDownSeznam _ds = new DropDownSeznam();
            _ds.Items = _items.ToArray();

            base.DDItems = _ds;
        }
    }
}
