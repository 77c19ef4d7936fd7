/*
 * Sets up a picker over cVisGcPlatce in which both the shown value and the detail are the platce
 * column. Loaded data is cached under cVisIntranetZlplatce, a different name from the source.
 * Initialization errors are caught and shown in a message box, except in design mode.
 */
using System;
using CYVETO.SpolCiselniky.VIS;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisPlatce")]
    public class CiselnikVisPlatce : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        public CiselnikVisPlatce()
        {
            try
            {
                DisplayWidth = 70;
                this.KeyField = "id";

                this.DisplayField = "platce";
                this.DetailField = "platce";
                this.IDProCache = "cVisIntranetZlplatce";

                AddPopupColumn("platce", "Platce", 50);
                AddPopupColumn("platce", "Platce", 300);

                Init("cVisGcPlatce");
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
