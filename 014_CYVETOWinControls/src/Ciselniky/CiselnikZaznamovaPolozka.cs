/*
 * Configures a code-list control over cRTZaznamovaPolozka, keyed by id, with kod displayed and
 * nazev as the detail. The popup lists kod at width 60 and nazev at 150.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník záznamových položek (cRTZaznamovaPolozka).
    /// </summary>
    public class CiselnikZaznamovaPolozka : AvCiselnik, AvICiselnik
    {
        public CiselnikZaznamovaPolozka()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "nazev";
                this.AddPopupColumn("kod", "Kód", 60);
                this.AddPopupColumn("nazev", "Název", 150);
                this.Init("cRTZaznamovaPolozka");
            }
            catch (Exception ex)
            {
                // Setup exceptions are reported in a message box, and construction itself never
                // fails because of them.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
