/*
 * Grid drop-down offering four fixed co-financing expense codes. The constructor builds the list
 * and passes it through a shadowing DDItems setter that refuses lists without items.
 */
using System.Collections.Generic;
using System.Linq;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;

namespace CYVETO.EDS.Base.DDDW
{
    [MDANameAttribute("DDItemsComboBox:DDSpolufinancovaniGrid")]
    public class DDSpolufinancovaniGrid : DDGridPredek
    {
        public DDSpolufinancovaniGrid()
        {
            List<DropDownSeznam.DDItem> _items = new List<DropDownSeznam.DDItem>();
            _items.Add(new DropDownSeznam.DDItem("VSR", "Výdaj SR"));
            _items.Add(new DropDownSeznam.DDItem("UZ", "Výdaj uznatelný EU"));
            _items.Add(new DropDownSeznam.DDItem("NEUZ", "Výdaj neuznatelný EU"));
            _items.Add(new DropDownSeznam.DDItem("VZNU", "Výdaj zpětně neuznaný EU"));

            DropDownSeznam _ds = new DropDownSeznam();
            _ds.Items = _items.ToArray();

            // This goes through the new setter below, which accepts the list because its Items
            // array is set.
            this.DDItems = _ds;
        }

        /// <summary>
        /// Because this uses new rather than override, the null guard only runs when the control is
        /// accessed through this class's type. Access through a base-class reference reaches the
        /// base property directly.
        /// </summary>
        public new DropDownSeznam DDItems
        {
            get
            {
                return base.DDItems;
            }
            set
            {
                // A null list, or a list whose Items is null, is silently ignored and the previous
                // list stays.
                if (value != null && value.Items != null)
                    base.DDItems = value;
            }
        }
    }
}
