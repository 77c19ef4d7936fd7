/*
 * Configures a lookup control over "cDruhKontaktu" that keys on "id", shows "kodDruhu" with
 * "popis" as its detail, and offers NactiData as a public way to trigger NactiRucneData.
 */
using System;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Druh kontaktu (kodDruhu: 1, 2, 7, 8 telefony, 3 e-mail ...).
    /// </summary>
    public class CiselnikDruhKontaktu : Custom.AvCiselnik, Interfaces.AvICiselnik
    {
        public CiselnikDruhKontaktu()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kodDruhu";
                this.DetailField = "popis";
                AddPopupColumn("kodDruhu", "Kód", 30);
                AddPopupColumn("popis", "Popis", 100);
                // Init is reached only after the key, display and detail fields and both popup
                // columns are assigned.
                this.Init("cDruhKontaktu");
            }
            catch (Exception er)
            {
                // Any exception from the setup is shown in a message box and not rethrown, so
                // construction completes with whatever was set before the failure.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Nacte druhy kontaktu hned (s ohledem na Aktual).
        /// </summary>
        public void NactiData()
        {
            // Adds no logic of its own and forwards straight to the inherited NactiRucneData.
            NactiRucneData();
        }
    }
}
