/*
 * Configures a code-list control over cUcetniRok keyed by id and displaying rok. Unlike the
 * neighbouring lists, it sets no DetailField and shows a single popup column.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník účetních roků (cUcetniRok).
    /// </summary>
    public class CiselnikUcetniRok : AvCiselnik, AvICiselnik
    {
        public CiselnikUcetniRok()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "rok";
                this.AddPopupColumn("rok", "Rok", 60);
                this.Init("cUcetniRok");
            }
            catch (Exception ex)
            {
                // Any exception from the setup is shown and swallowed rather than rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
