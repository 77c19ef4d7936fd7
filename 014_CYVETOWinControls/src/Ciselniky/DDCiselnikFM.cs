/*
 * Configures a code-list control over cFunkcniMistoCiselnik keyed by id, displaying kod with nazev
 * as the detail. The popup gives the name column a wide 300.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník funkčních míst.
    /// </summary>
    public class DDCiselnikFM : AvCiselnik, AvICiselnik
    {
        public DDCiselnikFM()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "nazev";
                this.AddPopupColumn("kod", "Kód místa", 30);
                this.AddPopupColumn("nazev", "Název místa", 300);
                this.Init("cFunkcniMistoCiselnik");
            }
            catch (Exception ex)
            {
                // Setup errors are reported to the user rather than thrown, so creating the
                // control does not fail.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
