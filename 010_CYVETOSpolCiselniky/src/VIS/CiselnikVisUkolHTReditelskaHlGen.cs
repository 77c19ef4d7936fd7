/*
 * Configures a lookup over cVisUkolHTReditelskaHlCiselnik keyed by id and shown by
 * cisloHlaseniFirmaProjekt, with predmet as the detail field. It has two 80-wide popup columns and
 * uses cVisUkolHTReditelskaHl as the cache id.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    public class CiselnikVisUkolHTReditelskaHlGen : CYVETOCiselnik
    {
        public CiselnikVisUkolHTReditelskaHlGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikVisUkolHTReditelskaHlGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"cisloHlaseniFirmaProjekt";
            this.AddPopupColumn(@"cisloHlaseniFirmaProjekt", @"Číslo hlášení/firma/projekt", 80);
            this.DetailField = @"predmet";
            this.AddPopupColumn(@"predmet", @"Předmět", 80);
            // The cache id is the Init source name minus its Ciselnik suffix, and it is set before
            // Init.
            this.IDProCache = @"cVisUkolHTReditelskaHl";
            Init(@"cVisUkolHTReditelskaHlCiselnik");
        }
    }
}
