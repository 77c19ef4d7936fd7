/*
 * Sets up a lookup control over "cOrganizace" that keys on "id", shows "kod" and uses
 * "nazevOrganizace" as its detail.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník organizací.
    /// </summary>
    public class CiselnikOrganizace : AvCiselnik, AvICiselnik
    {
        public CiselnikOrganizace()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "nazevOrganizace";
                this.AddPopupColumn("kod", "Kód", 30);
                // The popup column for the organisation name is also the detail field, at width
                // 150.
                this.AddPopupColumn("nazevOrganizace", "Název organizace", 150);
                this.Init("cOrganizace");
            }
            catch (Exception ex)
            {
                // Setup failures are shown to the user and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
