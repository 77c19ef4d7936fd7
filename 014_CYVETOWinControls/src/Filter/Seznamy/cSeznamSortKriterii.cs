/*
 * Drop-down list with two sort directions: the stored keys "Asc" and "Desc", each shown with a
 * Czech caption, are set as the item array when the list is constructed.
 */
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Filter.Seznamy
{
    public class cSeznamSortKriterii : DropDownSeznam
    {
        public cSeznamSortKriterii()
            : base()
        {
            this.Items = new DropDownSeznam.DDItem[] { 
                                                        new DropDownSeznam.DDItem("Asc", "Vzestupně"),
                                                        new DropDownSeznam.DDItem("Desc", "Sestupně"),
                                            };
        }
    }
}
