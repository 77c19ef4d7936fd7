/*
 * Sets up a lookup over cVisGcGarantZakazkaCiselnik keyed by id and shown by prijmeni, with jmeno
 * as the detail field. It has three 80-wide popup columns (prijmeni, jmeno, titul) and uses
 * cVisGcGarantZakazka as the cache id.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
namespace CYVETO.SpolCiselniky.VIS
{
    public class CiselnikVisGcGarantZakazkaGen : CYVETOCiselnik
    {
        public CiselnikVisGcGarantZakazkaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikVisGcGarantZakazkaGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"prijmeni";
            this.AddPopupColumn(@"prijmeni", @"Příjmení", 80);
            this.DetailField = @"jmeno";
            this.AddPopupColumn(@"jmeno", @"Jméno", 80);
            this.AddPopupColumn(@"titul", @"Titul", 80);
            // The cache id is the Init source name minus its Ciselnik suffix, and IDProCache is
            // set before Init.
            this.IDProCache = @"cVisGcGarantZakazka";
            Init(@"cVisGcGarantZakazkaCiselnik");
        }
    }
}
