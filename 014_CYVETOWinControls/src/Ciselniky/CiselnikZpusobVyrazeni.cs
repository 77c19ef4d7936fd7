/*
 * Configures a code-list control over cZpusobVyrazeni keyed by id. The display field is
 * cisloPohybu, which the popup shows under the heading Kód, and popis is the detail.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník způsobů vyřazení (cZpusobVyrazeni).
    /// </summary>
    public class CiselnikZpusobVyrazeni : AvCiselnik, AvICiselnik
    {
        public CiselnikZpusobVyrazeni()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "cisloPohybu";
                this.DetailField = "popis";
                this.AddPopupColumn("cisloPohybu", "Kód", 30);
                this.AddPopupColumn("popis", "Popis", 150);
                this.Init("cZpusobVyrazeni");
            }
            catch (Exception ex)
            {
                // Errors during setup are shown and swallowed, so no exception leaves the
                // constructor.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
