/*
 * Configures a lookup over cESSSpis, keyed by id and shown by spisovaZnacka in one 80-wide popup
 * column. It sets no cache id and no detail field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
namespace CYVETO.SpolCiselniky.ESS
{
    public class CiselnikESSSpisGen : CYVETOCiselnik
    {
        public CiselnikESSSpisGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikESSSpisGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"spisovaZnacka";
            this.AddPopupColumn(@"spisovaZnacka", @"Spisová značka", 80);
            // Init is called last, after the key, the display field and the single column are set.
            Init(@"cESSSpis");
        }
    }
}
