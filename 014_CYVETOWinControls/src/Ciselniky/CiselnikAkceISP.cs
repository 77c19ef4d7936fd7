/*
 * Lookup control over "cCiselnikAkceISP" with key id, display kod and detail nazev.
 * VyberPrioritAkci can preset the key to a priority-1 action of a given subprogram.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník akcí ISP (cCiselnikAkceISP).
    /// </summary>
    public class CiselnikAkceISP : AvCiselnik, AvICiselnik
    {
        public CiselnikAkceISP()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "nazev";
                this.AddPopupColumn("kod", "Kód", 60);
                this.AddPopupColumn("nazev", "Název", 150);
                // Errors from any step up to here are caught below and shown in a message box, not
                // thrown.
                this.Init("cCiselnikAkceISP");
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Vybere akci s prioritou 1 (z DD operace) daneho podprogramu; bez podprogramu prvni
        /// prioritni akci vubec. Kdyz zadna neni, klic se nemeni.
        /// </summary>
        public void VyberPrioritAkci(string prgKodyProgramPodprogram_id)
        {
            // With no loaded data view the call does nothing.
            if (this.CurrentDataView == null)
                return;
            foreach (DataRow akce in this.CurrentDataView.Table.Rows)
            {
                // Priority is compared as text "1", so it works for numeric and string columns
                // alike. An empty subprogram ID accepts rows of any subprogram. The first matching
                // row in table order wins, e.g. rows (priorita 2, X), (1, Y), (1, X) with argument
                // X select the third.
                if (akce["priorita"].ToString() == "1"
                    && (string.IsNullOrEmpty(prgKodyProgramPodprogram_id) || akce["prgKodyProgramPodprogram_id"].ToString() == prgKodyProgramPodprogram_id))
                {
                    this.Key = akce["id"].ToString();
                    return;
                }
            }
        }
    }
}
