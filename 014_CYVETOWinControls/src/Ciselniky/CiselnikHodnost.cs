/*
 * Sets up a lookup control over "cHodnost" that keys on "id", shows "kod" and uses "nazev" rather
 * than "popis" as its detail.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník hodností.
    /// </summary>
    public class CiselnikHodnost : AvCiselnik, AvICiselnik
    {
        public CiselnikHodnost()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "nazev";
                this.AddPopupColumn("kod", "Kód", 30);
                // The name column is 150 wide, next to a 30-wide code column.
                this.AddPopupColumn("nazev", "Název", 150);
                this.Init("cHodnost");
            }
            catch (Exception ex)
            {
                // Setup failures are shown to the user and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
