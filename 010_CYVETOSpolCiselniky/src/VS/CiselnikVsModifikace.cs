/*
 * Sets up a WinForms picker over cVsModifikaceAgenda that shows kod with nazev as the detail;
 * Aktual and the display width are set after Init. CVsPolozka_id narrows the data by passing its
 * value to the data source as an extra parameter.
 */
using System;
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky.VS;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.SpolCiselniky.VS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVsModifikace")]
    public class CiselnikVsModifikace : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
    {
        private string cVsPolozka_id;

        public string CVsPolozka_id
        {
            get { return cVsPolozka_id; }
            set
            {
                // Setting null only clears the field; a cVsPolozka_id parameter added earlier is
                // not removed.
                cVsPolozka_id = value;
                if (cVsPolozka_id != null)
                    this.PridejAdditionalParms("cVsPolozka_id", cVsPolozka_id);
            }
        }

        public CiselnikVsModifikace()
        {
            try
            {
                this.IDProCache = "cVsModifikace";
                this.KeyField = "id";

                this.DisplayField = "kod";
                this.DetailField = "nazev";

                AddPopupColumn("kod", "Kód modifikace", 50);
                AddPopupColumn("nazev", "Název nazev", 150);

                this.Init("cVsModifikaceAgenda");
                this.Aktual = true;
                this.DisplayWidth = 80;

            }
            catch (Exception e2)
            {
                // The error message is shown without a design-mode check.
                CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2.Message,
                    "Error",
                    CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK,
                    CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Error);
            }
        }

    }
}
