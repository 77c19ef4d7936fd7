using CYVETO.WinControls.Custom;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Přednastavený číselník způsobů úhrady pro RA
    /// </summary>
    public class CiselnikZpusobUhradyKod : CiselnikZpusobUhrady
    {
        /// <summary>
        /// Runs after the base constructor, so Init has already run with the old fields; only the
        /// displayed fields change here.
        /// </summary>
        public CiselnikZpusobUhradyKod()
        {
            // pole z datasetu
            DisplayField = "kod";
            DetailField = "popis";

            PopisekVisible = true;

        }
    }
}
