/*
 * Sets up a lookup control over "cRozvaha" that keys on "id", shows "cisloRadku" and uses
 * "nazevRadku" as its detail.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník řádků rozvahy (cRozvaha).
    /// </summary>
    public class CiselnikRozvaha : AvCiselnik, AvICiselnik
    {
        public CiselnikRozvaha()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "cisloRadku";
                this.DetailField = "nazevRadku";
                // The line-number column is 30 wide and the line-name column 150 wide.
                this.AddPopupColumn("cisloRadku", "Číslo", 30);
                this.AddPopupColumn("nazevRadku", "Název", 150);
                // Init runs only after every field and column above is assigned.
                this.Init("cRozvaha");
            }
            catch (Exception ex)
            {
                // An exception here is shown to the user and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
