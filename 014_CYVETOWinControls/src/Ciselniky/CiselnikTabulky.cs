/*
 * Sets up a lookup control over "cTabulky" that keys on "id", shows "nazev" and uses "popis" as
 * its detail.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník tabulek.
    /// </summary>
    public class CiselnikTabulky : AvCiselnik, AvICiselnik
    {
        public CiselnikTabulky()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "nazev";
                this.DetailField = "popis";
                // The display value here is a name rather than a code, so both popup columns are
                // 150 wide.
                this.AddPopupColumn("nazev", "Název", 150);
                this.AddPopupColumn("popis", "Popis", 150);
                this.Init("cTabulky");
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
