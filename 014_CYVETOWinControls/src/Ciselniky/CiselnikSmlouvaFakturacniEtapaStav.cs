/*
 * Sets up a lookup control over "cSmlouvaFakturacniEtapaStav" that keys on "id", shows "kod" and
 * uses "popis" as its detail.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník stavů fakturačních etap smluv.
    /// </summary>
    public class CiselnikSmlouvaFakturacniEtapaStav : AvCiselnik, AvICiselnik
    {
        public CiselnikSmlouvaFakturacniEtapaStav()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "popis";
                this.AddPopupColumn("kod", "Kód", 30);
                // Popup widths are 30 for the code and 80 for the description.
                this.AddPopupColumn("popis", "Popis", 80);
                // Init is called last, after all fields and columns are assigned.
                this.Init("cSmlouvaFakturacniEtapaStav");
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
