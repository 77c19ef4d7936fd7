/*
 * Sets up a lookup control over "cPoDoklad" that keys on "id", shows "cisloDokladu" and uses
 * "popis" as its detail.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník pokladních dokladů.
    /// </summary>
    public class CiselnikPoDoklad : AvCiselnik, AvICiselnik
    {
        public CiselnikPoDoklad()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "cisloDokladu";
                this.DetailField = "popis";
                // The document-number column is 60 wide, with a 150-wide description column beside
                // it.
                this.AddPopupColumn("cisloDokladu", "Číslo dokladu", 60);
                this.AddPopupColumn("popis", "Popis", 150);
                this.Init("cPoDoklad");
            }
            catch (Exception ex)
            {
                // An exception during setup is reported in a message box and not rethrown, so the
                // instance is still created.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
