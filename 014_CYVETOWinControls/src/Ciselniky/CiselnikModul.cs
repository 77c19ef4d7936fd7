/*
 * Sets up a lookup control over "cModul" that keys on "id", shows "kodModulu" and uses "popis" as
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
    /// Číselník modulů (cModul).
    /// </summary>
    public class CiselnikModul : AvCiselnik, AvICiselnik
    {
        public CiselnikModul()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kodModulu";
                this.DetailField = "popis";
                // The module-code column is 40 wide and the description column 150 wide.
                this.AddPopupColumn("kodModulu", "Kód modulu", 40);
                this.AddPopupColumn("popis", "Popis", 150);
                // Init comes only after all the fields and columns above are assigned.
                this.Init("cModul");
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
