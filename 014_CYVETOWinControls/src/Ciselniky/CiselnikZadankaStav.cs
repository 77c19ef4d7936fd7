/*
 * Configures a code-list control over cZadankaStav with key id, display kod and detail popis. The
 * popup's description column is narrower here, at 80, than in the similar lists.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník stavů žádanek.
    /// </summary>
    public class CiselnikZadankaStav : AvCiselnik, AvICiselnik
    {
        public CiselnikZadankaStav()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "popis";
                this.AddPopupColumn("kod", "Kód", 30);
                this.AddPopupColumn("popis", "Popis", 80);
                this.Init("cZadankaStav");
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not rethrown, so the constructor always
                // returns.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
