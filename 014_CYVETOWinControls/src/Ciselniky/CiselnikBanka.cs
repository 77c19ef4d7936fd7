/*
 * Lookup control over "cBanka" with key id, display kodBanky and detail nazev. The popup also
 * shows zahranicniBanka. JenImportKurzu toggles a jenImportKurzu entry in AdditionalParms.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník bank.
    /// </summary>
    public class CiselnikBanka : AvCiselnik, AvICiselnik
    {
        public CiselnikBanka()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kodBanky";
                this.DetailField = "nazev";
                // IDProCache is set to the same name as the data source passed to Init.
                this.IDProCache = "cBanka";
                this.AddPopupColumn("kodBanky", "Kód banky", 40);
                this.AddPopupColumn("nazev", "Název banky", 150);
                this.AddPopupColumn("zahranicniBanka", "Zahraniční banka", 60);
                this.Init("cBanka");
            }
            catch (Exception ex)
            {
                // Setup errors are shown and swallowed, leaving a constructed but possibly empty
                // control.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Jen banky, ze kterych se importuji kurzy (parametr jenImportKurzu datoveho zdroje).
        /// </summary>
        public bool JenImportKurzu
        {
            // Tests only whether the key exists, not its value; with no AdditionalParms at all it
            // reads false.
            get { return this.AdditionalParms != null && this.AdditionalParms.ContainsKey("jenImportKurzu"); }
            set
            {
                if (value)
                    this.PridejAdditionalParms("jenImportKurzu", 1);
                else
                    this.SmazAdditionalParms("jenImportKurzu");
            }
        }
    }
}
