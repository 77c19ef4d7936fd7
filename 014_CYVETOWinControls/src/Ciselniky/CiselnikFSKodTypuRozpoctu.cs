/*
 * Sets up a picker with the id column as key, kod shown in the box and popis as detail, with both
 * as popup columns. Init binds cRSPKodyDruhRozpoctuAgenda, then Where keeps only rows with
 * RSPKK.kod = '312'. Its widths are copied from CiselnikFSKodyOdvetvoveTrideni.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikFSKodTypuRozpoctu")]
    public class CiselnikFSKodTypuRozpoctu : AvCiselnik, AvICiselnik
    {
        public CiselnikFSKodTypuRozpoctu()
        {
            KeyField = "id";
            IDProCache = "cRSPKodyDruhRozpoctu";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód zdroje", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Název zdroje", 180);
            Init("cRSPKodyDruhRozpoctuAgenda");
            Where = "RSPKK.kod ='312'";
            this.Width = CiselnikFSKodyOdvetvoveTrideni.ciselnikyWidth;
            DisplayWidth = CiselnikFSKodyOdvetvoveTrideni.ciselnikyDisplayWidth;
        }
    }
}
