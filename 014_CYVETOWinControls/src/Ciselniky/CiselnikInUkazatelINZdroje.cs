/*
 * Sets up a lookup control that keys on "id", shows "kodPoradoveCislo" with "nazev" as its detail,
 * and initialises from "cCiselnikInUkazetelINZdroje".
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník ukazatelů IN - zdroje.
    /// </summary>
    public class CiselnikInUkazatelINZdroje : AvCiselnik, AvICiselnik
    {
        public CiselnikInUkazatelINZdroje()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kodPoradoveCislo";
                this.DetailField = "nazev";
                // IDProCache gets "cInUkazatelIN", which differs from the string passed to Init.
                this.IDProCache = "cInUkazatelIN";
                this.AddPopupColumn("kodPoradoveCislo", "Kód", 30);
                this.AddPopupColumn("nazev", "Název obecného ukazatele", 150);
                // This third popup column shows "popis", which is neither the display nor the
                // detail field.
                this.AddPopupColumn("popis", "Popis", 150);
                this.Init("cCiselnikInUkazetelINZdroje");
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
