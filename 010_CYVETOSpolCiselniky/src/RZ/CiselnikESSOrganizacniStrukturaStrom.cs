/*
 * Adds tree settings on top of the generated picker. AdjustControls keeps the base adjustments,
 * then sets imgIndex as the image index field and registers four images under keys 0 to 3. It
 * shows nazevUtvaru as the tree text in StromaticePouzeData mode.
 */
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky.RZ
{
    /// <summary>
    /// Číselník vyhledávání v organizační struktuře
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSOrganizacniStrukturaStrom")]
    public class CiselnikESSOrganizacniStrukturaStrom : CiselnikESSOrganizacniStrukturaStromGen
    {
        protected override void AdjustControls()
        {
            // The base runs first, so any of these properties it sets are overwritten by the
            // values below.
            base.AdjustControls();
            ImageIndexField = "imgIndex";
            AddImage("0", @"\Images\zamestnanci\agenda_organizacni_struktura.ico");
            AddImage("1", @"\Images\univerzalni\zpet.ico");
            AddImage("2", @"\Images\zamestnanci\zastupce_pro_postu.ico");
            AddImage("3", @"\Images\zamestnanci\Vedouci.ico");
            DisplayFieldTreeView = "nazevUtvaru";
            ZpusobZobrazeni = CYVETO.XAMLControls.Custom.CYVETOCiselnik.ZpusobZobrazeniEnum.StromaticePouzeData;
        }
    }
}
