/*
 * Configures a code-list control over cZadavaciRizeni keyed by id, displaying kod and using nazev
 * as the detail. The popup columns have widths 60 and 150.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník zadávacích řízení (cZadavaciRizeni).
    /// </summary>
    public class CiselnikZadavaciRizeni : AvCiselnik, AvICiselnik
    {
        public CiselnikZadavaciRizeni()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "nazev";
                this.AddPopupColumn("kod", "Kód", 60);
                this.AddPopupColumn("nazev", "Název", 150);
                this.Init("cZadavaciRizeni");
            }
            catch (Exception ex)
            {
                // An exception ends the setup early, and settings after the failing line stay
                // unapplied. The error is reported here instead of escaping the constructor.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
