using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Lookup of the accounting (UT) analytic accounts, cUTCiselnikUcet with jenAnalyticke, for report
    /// filters: several accounts can be picked, the selection is kept in a temp table.
    /// </summary>
    public class CiselnikUTUcetAnalMulti : AvCiselnik
    {
        public CiselnikUTUcetAnalMulti()
        {
            try
            {
                KeyField = "id";
                DisplayField = "cisloUctu";
                DetailField = "nazevUctu";
                IDProCache = "cUTUcet";
                Init("cUTCiselnikUcet");
                PridejAdditionalParms("jenAnalyticke", true);
                AddPopupColumn("cisloUctu", "Číslo účtu", 120);
                AddPopupColumn("stredisko", "Středisko", 80);
                AddPopupColumn("nazevUctu", "Název účtu", 150);
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override bool Multiselect
        {
            get { return true; }
        }

        public override bool UseTempTable
        {
            get { return true; }
        }
    }
}
