/*
 * Sets up a WinForms picker over the cZamestnanec source. The key is id, the box shows prijmeni
 * with jmeno as the detail, and the popup lists surname, first name and title. Any failure during
 * setup is caught and reported in a message box.
 */
using System;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.VzorovyProjekt.VzorovyModul
{
    [MDANameAttribute("CYVETOVzor:CiselnikVzorovy")]
    public class CiselnikVzorovy : CYVETO.WinControls.Custom.AvCiselnik, AvICiselnik
    {
        public CiselnikVzorovy()
        {
            try
            {
                DisplayWidth = 100;
                KeyField = "id";
                DisplayField = "prijmeni";
                DetailField = "jmeno";
                IDProCache = "cZamestnanec";

                AddPopupColumn("prijmeni", "Příjmení", 300);
                AddPopupColumn("jmeno", "Jméno", 200);
                AddPopupColumn("titulPred", "Titul", 30);

                Init("cZamestnanec");
            }
            catch (Exception e2)
            {
                // In design mode the error is swallowed silently, so the designer can still open
                // the control.
                if (!base.DesignMode)
                    CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2.Message,
                        "Error",
                        CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK,
                        CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Error);
            }
        }
    }
}
