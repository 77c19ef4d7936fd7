/*
 * Sets up a lookup control over "cPrijmeni" that keys on "id" and shows "prijmeni" in a single
 * popup column.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník příjmení.
    /// </summary>
    public class CiselnikPrijmeni : AvCiselnik, AvICiselnik
    {
        public CiselnikPrijmeni()
        {
            try
            {
                this.KeyField = "id";
                // No DetailField is assigned, so only the display value is configured besides the
                // key.
                this.DisplayField = "prijmeni";
                this.AddPopupColumn("prijmeni", "Příjmení", 150);
                this.Init("cPrijmeni");
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
