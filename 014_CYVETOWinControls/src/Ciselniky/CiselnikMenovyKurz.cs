/*
 * Sets up a lookup control over "cMenovyKurz" that keys on "id", shows "datumKurzu" and uses
 * "kurz" as its detail.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník měnových kurzů.
    /// </summary>
    public class CiselnikMenovyKurz : AvCiselnik, AvICiselnik
    {
        public CiselnikMenovyKurz()
        {
            try
            {
                this.KeyField = "id";
                // The displayed value is the rate's date field, not a code, and the rate itself
                // serves as the detail.
                this.DisplayField = "datumKurzu";
                this.DetailField = "kurz";
                // Both popup columns are 80 wide.
                this.AddPopupColumn("datumKurzu", "Datum kurzu", 80);
                this.AddPopupColumn("kurz", "Kurz", 80);
                this.Init("cMenovyKurz");
            }
            catch (Exception ex)
            {
                // Failures are reported in a message box and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
