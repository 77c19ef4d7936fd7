/*
 * Configures a lookup over _eKodyDruhoveTrideni, keyed by id. It displays kodPolozky in a 60-wide
 * column and uses nazevPolozky as the detail field in a 300-wide column.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikKodyDruhoveTrideniBasicWPFGen : CYVETOCiselnik
    {
        public CiselnikKodyDruhoveTrideniBasicWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikKodyDruhoveTrideniBasicWPFGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"kodPolozky";
            this.AddPopupColumn(@"kodPolozky", @"Kód", 60);
            this.DetailField = @"nazevPolozky";
            this.AddPopupColumn(@"nazevPolozky", @"Název", 300);
            // IDProCache is set before Init, and its value, isp_eKodyDruhoveTrideni, is not the
            // same string as the Init source name.
            this.IDProCache = @"isp_eKodyDruhoveTrideni";
            this.Init(@"_eKodyDruhoveTrideni");
        }
    }
}
