/*
 * Configures this lookup on the AvCiselnik base, keyed by id and shown by cisloUvolneni, with
 * cisloUvolneniPredbezne as the detail field. It has four 80-wide popup columns, uses
 * cRTNNVUvolneni as the cache id, and passes cRTNNVUvolneniSestavy to Init.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.RT {
    public class CiselnikRTNNVUvolneniGen : AvCiselnik, AvICiselnik {
        public CiselnikRTNNVUvolneniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }
        public CiselnikRTNNVUvolneniGen()
        {
        }
        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"cisloUvolneni";
            this.AddPopupColumn(@"cisloUvolneni", @"Číslo uvolnění/zapojení", 80);
            this.DetailField = @"cisloUvolneniPredbezne";
            this.AddPopupColumn(@"cisloUvolneniPredbezne", @"Číslo uvolnění/zapojení předběžné", 80);
            this.AddPopupColumn(@"popis", @"Popis", 80);
            this.AddPopupColumn(@"datum", @"Datum", 80);
            // The cache id differs from the Init source name by the Sestavy suffix. The cache id
            // is set first, then Init is called.
            this.IDProCache = @"cRTNNVUvolneni";
            Init(@"cRTNNVUvolneniSestavy");
        }
    }
}
