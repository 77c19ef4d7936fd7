/*
 * A DropDownSeznam subclass with no behaviour of its own; its two-argument constructor passes the
 * object and item names straight to the base.
 */
using CYVETO.WinControls.Custom;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Drop down seznam 
    /// </summary>
    public class IsDropDownSeznam : DropDownSeznam
    {
        public IsDropDownSeznam()
        { }

        public IsDropDownSeznam(string objekt, string polozka)
            : base(objekt, polozka)
        { }
    }
}
