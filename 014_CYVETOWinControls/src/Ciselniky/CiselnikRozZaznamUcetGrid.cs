/*
 * Sets up a lookup control with the same fields and columns as CiselnikRozZaznamUcet, but with its
 * own IDProCache and Init strings, each ending in "Grid".
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník rozpočtových záznamů (účetní, pro grid).
    /// </summary>
    public class CiselnikRozZaznamUcetGrid : AvCiselnik, AvICiselnik
    {
        public CiselnikRozZaznamUcetGrid()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "cisloDokladu";
                this.DetailField = "popis";
                // IDProCache gets "cRozZaznamUcetGrid", which keeps it distinct from the value
                // used by CiselnikRozZaznamUcet.
                this.IDProCache = "cRozZaznamUcetGrid";
                this.AddPopupColumn("cisloDokladu", "Číslo", 60);
                this.AddPopupColumn("popis", "Popis", 150);
                this.Init("cCiselnikRozZaznamUcetGrid");
            }
            catch (Exception ex)
            {
                // Setup failures are reported in a message box and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
