/*
 * Sets up a lookup control over "cHistorieProperty" that lists "kod" and "popis"; an optional
 * table name is handed on as the "object" parameter before initialisation.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník sledovaných vlastností (sloupců) tabulky pro filtr dle historie.
    /// </summary>
    public class CiselnikHistorieProperty : AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// Chains with null, so an instance built this way never adds the "object" parameter.
        /// </summary>
        public CiselnikHistorieProperty()
            : this(null)
        {
        }

        /// <summary>
        /// primaryTableName = tabulka, jejiž historie se prohledává (parametr object).
        /// </summary>
        public CiselnikHistorieProperty(string primaryTableName)
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "popis";
                this.AddPopupColumn("kod", "Vlastnost", 100);
                this.AddPopupColumn("popis", "Popis", 150);
                // A null or empty name adds no parameter; when a name is given, the parameter is
                // added before Init runs.
                if (!string.IsNullOrEmpty(primaryTableName))
                    this.PridejAdditionalParms("object", primaryTableName);
                this.Init("cHistorieProperty");
            }
            catch (Exception ex)
            {
                // An exception from any step above, including the parameter call, is shown in a
                // message box and not rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
