/*
 * A where-clause control for state-function codes. It gives its base two level-1 state-function
 * pickers and holds a Kodyka_id value that is hidden from the designer.
 */
using System.ComponentModel;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
    public class CiselnikKodyFunkceStatuWhere : CYVETO.WinControls.CiselnikyWhere.ObecnyCiselnikWhere
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)] 
        public DBGuid Kodyka_id { get { return kodyka_id; } set { kodyka_id = value; } }
        DBGuid kodyka_id;

        public CiselnikKodyFunkceStatuWhere()
            : base(new CiselnikKodyFunkceStatu1U(),new CiselnikKodyFunkceStatu1U())
        { }
    }
}
