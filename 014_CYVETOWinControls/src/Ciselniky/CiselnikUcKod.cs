/*
 * Sets up a code-list control for cUcKod with key id, display field kod, detail field popis and a
 * two-column popup.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník účetních kódů.
    /// </summary>
    public class CiselnikUcKod : AvCiselnik, AvICiselnik
    {
        public CiselnikUcKod()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "popis";
                this.AddPopupColumn("kod", "Kód", 30);
                this.AddPopupColumn("popis", "Popis", 150);
                // Init runs last, after the key, display and detail fields and the popup columns
                // are set; if it throws, the catch below reports it.
                this.Init("cUcKod");
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
