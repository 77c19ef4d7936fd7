/*
 * Points a lookup at _eKodyHarmonogramDD, keyed by id. It shows kodRadku in a 40-wide column and
 * uses popisRadku as the detail field in a 300-wide column.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikKodyHarmonogramWPFGen : CYVETOCiselnik
    {
        public CiselnikKodyHarmonogramWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikKodyHarmonogramWPFGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"kodRadku";
            this.AddPopupColumn(@"kodRadku", @"Kód", 40);
            this.DetailField = @"popisRadku";
            this.AddPopupColumn(@"popisRadku", @"Popis", 300);
            // The cache id _eKodyHarmonogram is the Init source name without its DD suffix, and
            // IDProCache is set before Init runs.
            this.IDProCache = @"_eKodyHarmonogram";
            this.Init(@"_eKodyHarmonogramDD");
        }
    }
}
