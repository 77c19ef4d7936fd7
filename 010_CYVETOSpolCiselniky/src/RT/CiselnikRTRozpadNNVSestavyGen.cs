/*
 * Configures an AvCiselnik-based lookup keyed by id and shown by nazev, with popis as the detail
 * field. It has two 80-wide popup columns, uses cRTRozpad as the cache id, and passes
 * cRTRozpadNNVMRZCiselnikSestavy to Init.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{
    public class CiselnikRTRozpadNNVSestavyGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRTRozpadNNVSestavyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }
        public CiselnikRTRozpadNNVSestavyGen()
        {
        }
        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"nazev";
            this.AddPopupColumn(@"nazev", @"Název", 80);
            this.DetailField = @"popis";
            this.AddPopupColumn(@"popis", @"Popis", 80);
            // IDProCache is set before Init, as in the other Gen lookups.
            this.IDProCache = @"cRTRozpad";
            Init(@"cRTRozpadNNVMRZCiselnikSestavy");
        }
    }
}
