/*
 * A block-and-area lookup that switches to sUcelem = 0 mode after the base constructor has called
 * Init.
 */
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikBlokAOkruhBezUcelu : CiselnikBlokAOkruh
    {
        public CiselnikBlokAOkruhBezUcelu()
        {
            NastavRezimBezUcelu();
        }
    }
}
