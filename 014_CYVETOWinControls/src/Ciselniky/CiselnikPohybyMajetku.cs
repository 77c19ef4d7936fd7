/*
 * Sets up a lookup control over "cPohyby" that keys on "id", shows "cisloPohybu" and uses "popis"
 * as its detail.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník pohybů majetku (cPohyby).
    /// </summary>
    public class CiselnikPohybyMajetku : AvCiselnik, AvICiselnik
    {
        public CiselnikPohybyMajetku()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "cisloPohybu";
                this.DetailField = "popis";
                // The movement number appears under the "Kód" header, at width 30.
                this.AddPopupColumn("cisloPohybu", "Kód", 30);
                this.AddPopupColumn("popis", "Popis", 150);
                this.Init("cPohyby");
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box and not rethrown, so construction finishes
                // even if Init fails.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
