/*
 * Sets up a lookup control that keys on "id", shows "kod" with "nazev" as its detail, and
 * initialises from "_eKodySKPDD".
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník kódů SKP (_eKodySKPDD).
    /// </summary>
    public class CiselnikSKP : AvCiselnik, AvICiselnik
    {
        public CiselnikSKP()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "nazev";
                // IDProCache gets "_eKodySKP", which differs from the string given to Init.
                this.IDProCache = "_eKodySKP";
                // The code column is 80 wide, wider than the 30 most sibling lookups use.
                this.AddPopupColumn("kod", "Kód", 80);
                this.AddPopupColumn("nazev", "Název", 150);
                this.Init("_eKodySKPDD");
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
