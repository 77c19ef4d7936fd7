/*
 * Sets up a lookup control that keys on "id", shows "cisloRadku" with "popis" as its detail, and
 * initialises from "cCiselnikFaDPHVzorPol".
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník položek vzorů DPH.
    /// </summary>
    public class CiselnikFaDPHVzorPol : AvCiselnik, AvICiselnik
    {
        public CiselnikFaDPHVzorPol()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "cisloRadku";
                this.DetailField = "popis";
                // IDProCache gets "cFaDPHVzorPol", a different string from the one passed to Init.
                this.IDProCache = "cFaDPHVzorPol";
                // The line-number column is 60 wide, double the 30 that most sibling lookups give
                // their code column.
                this.AddPopupColumn("cisloRadku", "Číslo řádku", 60);
                this.AddPopupColumn("popis", "Popis", 150);
                this.Init("cCiselnikFaDPHVzorPol");
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not rethrown, so construction still
                // completes.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
