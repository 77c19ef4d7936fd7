/*
 * Sets up a lookup control over "cJmeno" that keys on "id" and shows "jmeno" in a single popup
 * column.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník křestních jmen.
    /// </summary>
    public class CiselnikJmeno : AvCiselnik, AvICiselnik
    {
        public CiselnikJmeno()
        {
            try
            {
                this.KeyField = "id";
                // No DetailField is assigned, unlike most sibling lookups, and the popup has only
                // this one column.
                this.DisplayField = "jmeno";
                this.AddPopupColumn("jmeno", "Jméno", 150);
                this.Init("cJmeno");
            }
            catch (Exception ex)
            {
                // An exception during setup is shown in a message box and not rethrown, so the
                // object is still created.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
