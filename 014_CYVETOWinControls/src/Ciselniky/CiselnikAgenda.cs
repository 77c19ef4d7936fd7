/*
 * Lookup control over the "cAgenda" data source. The key is id, kodAgendy is displayed with nazev
 * as detail, and the popup shows both columns.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník agend (cAgenda).
    /// </summary>
    public class CiselnikAgenda : AvCiselnik, AvICiselnik
    {
        public CiselnikAgenda()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kodAgendy";
                this.DetailField = "nazev";
                this.AddPopupColumn("kodAgendy", "Kód agendy", 80);
                this.AddPopupColumn("nazev", "Název", 150);
                // Init receives the data source name only after the fields and popup columns are
                // set.
                this.Init("cAgenda");
            }
            catch (Exception ex)
            {
                // Any setup error is shown in a message box and swallowed, so the control is still
                // created but may have no data.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
