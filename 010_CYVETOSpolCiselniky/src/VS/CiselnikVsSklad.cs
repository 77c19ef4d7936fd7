/*
 * Sets up a WinForms picker over cVsSkladAgenda, cached under cVsSkladAgendaCiselnik, that shows
 * kod with nazev as the detail. After Init it sets Aktual and a default Where that keeps only rows
 * for which dbo.fnc_ValidOdDo over VS.platnostOd, VS.platnostDo and getDate() returns 1.
 */
using System;
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky.VS;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.CYVETOFramework;

namespace CYVETO.SpolCiselniky.VS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVsSklad")]
    public class CiselnikVsSklad : CYVETO.WinControls.Custom.AvCiselnik, AvICiselnik
    {
        public CiselnikVsSklad()
        {
            try{
                this.IDProCache = "cVsSkladAgendaCiselnik"; 
                this.KeyField = "id";

                this.DisplayField = "kod";
                this.DetailField = "nazev";

                AddPopupColumn("kod", "Kód skladu", 50);
                AddPopupColumn("nazev", "Název skladu", 150);

                this.Init("cVsSkladAgenda");
                // Aktual and the default Where are both set after Init. The Where is assigned, not
                // appended, so it replaces any earlier condition.
                this.Aktual = true;
                // Pridat implicitni Where s platnosti
                this.Where = "dbo.fnc_ValidOdDo(VS.platnostOd, VS.platnostDo, getDate()) = 1";

            }
            catch (Exception e2)
            {
                CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2.Message,
                    "Error",
                    CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK,
                    CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Error);
            }
        }

        protected virtual void nastavSiPrihlSklad(bool prihlasit)
        {
        }
                

    }
}
