/*
 * Configures a lookup over cVISDatabaseInfoUserSPP keyed by id and shown by dbName in one 80-wide
 * popup column. It sets no detail field and uses cVISDatabaseInfoUser as the cache id.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    public class CiselnikVISDatabaseInfoUserGen : CYVETOCiselnik
    {
        public CiselnikVISDatabaseInfoUserGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikVISDatabaseInfoUserGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"dbName";
            this.AddPopupColumn(@"dbName", @"Databáze jméno", 80);
            // The cache id is the Init source name without its SPP suffix, and it is set before
            // Init.
            this.IDProCache = @"cVISDatabaseInfoUser";
            Init(@"cVISDatabaseInfoUserSPP");
        }
    }
}
