/*
 * Sets up a lookup control that keys on "id", shows "druh" with "popis" as its detail, lists both
 * in the popup and initialises from "cDruhMajetkuCiselnik".
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník druhů majetku (cDruhMajetkuCiselnik).
    /// </summary>
    public class CiselnikDruhMajetku : AvCiselnik, AvICiselnik
    {
        public CiselnikDruhMajetku()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "druh";
                this.DetailField = "popis";
                // IDProCache gets "cDruhMajetku", which is a different string from the one passed
                // to Init below.
                this.IDProCache = "cDruhMajetku";
                this.AddPopupColumn("druh", "Kód", 80);
                this.AddPopupColumn("popis", "Popis", 150);
                this.Init("cDruhMajetkuCiselnik");
            }
            catch (Exception ex)
            {
                // A failure during setup is reported to the user and not rethrown, so the
                // constructor still returns normally.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
