/*
 * Grid drop-down with five fixed codes covering minimum, maximum, interval, exact and none. The
 * list is built in a virtual method so subclasses can supply their own.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using System.Collections.Generic;
using System.Linq;

namespace CYVETO.EDS.Base.DDDW
{
    public class DDZavaznostParametryGrid : DDGridPredek
    {
        public DDZavaznostParametryGrid()
        {
            // This is a virtual call from the constructor, so an override runs before the derived
            // class's constructor body and cannot rely on fields that body sets.
            vyplnPolozkyDDItems();
        }

        /// <summary>
        /// Each call creates a new DropDownSeznam and replaces the whole list, rather than
        /// appending to it.
        /// </summary>
        protected virtual void vyplnPolozkyDDItems()
        {
            List<DropDownSeznam.DDItem> _items = new List<DropDownSeznam.DDItem>();
            _items.Add(new DropDownSeznam.DDItem("min", "MIN"));
            _items.Add(new DropDownSeznam.DDItem("max", "MAX"));
            _items.Add(new DropDownSeznam.DDItem("int", "Interval"));
            _items.Add(new DropDownSeznam.DDItem("pre", "Přesně"));
            _items.Add(new DropDownSeznam.DDItem("ne", "Není"));

            DropDownSeznam _ds = new DropDownSeznam();
            _ds.Items = _items.ToArray();

            base.DDItems = _ds;
        }
    }
}
