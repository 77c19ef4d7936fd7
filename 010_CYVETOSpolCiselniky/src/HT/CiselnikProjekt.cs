/*
 * Sets up a project picker over cProjekt with key id, display kodProjektu with nazev as the
 * detail, a display width of 70 and two popup columns; loaded data is cached under cProjekt.
 * Initialization errors are caught and shown in a message box, except in design mode, where they
 * are ignored.
 */
using System;
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky.HT;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;


namespace CYVETO.SpolCiselniky.HT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikProjekt")]
    public class CiselnikProjekt : CYVETOCiselnik
    {

        public CiselnikProjekt()
        {
            try
            {
                DisplayWidth = 70;
                this.KeyField = "id";

                this.DisplayField = "kodProjektu";
                this.DetailField = "nazev";

                this.IDProCache = "cProjekt";

                AddPopupColumn("kodProjektu", "Kód projektu", 50);
                AddPopupColumn("nazev", "Název projektu", 300);

                Init("cProjekt");
            }
            catch (Exception e2)
            {
                if (!base.DesignMode)
                    CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2.Message,
                        "Error",
                        CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK,
                        CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Error);
            }
        }

            

    }
}
