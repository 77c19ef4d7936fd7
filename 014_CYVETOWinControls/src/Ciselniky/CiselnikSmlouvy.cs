/*
 * Sets up a lookup control that keys on "id", shows "cislo" with "predmet" as its detail, and
 * initialises from "cCiselnikSmlouvy".
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník smluv (cCiselnikSmlouvy).
    /// </summary>
    public class CiselnikSmlouvy : AvCiselnik, AvICiselnik
    {
        public CiselnikSmlouvy()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "cislo";
                this.DetailField = "predmet";
                // IDProCache gets "cSmlouva", which differs from the string given to Init.
                this.IDProCache = "cSmlouva";
                this.AddPopupColumn("cislo", "Číslo", 80);
                this.AddPopupColumn("predmet", "Předmět", 100);
                // The partner column shows "nazevPartnera", which is neither the display nor the
                // detail field, and at 200 it is the widest column.
                this.AddPopupColumn("nazevPartnera", "Partner", 200);
                this.Init("cCiselnikSmlouvy");
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
