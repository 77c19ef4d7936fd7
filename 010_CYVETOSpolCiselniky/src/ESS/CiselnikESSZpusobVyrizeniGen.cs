/*
 * Configures a lookup over cESSZpusobVyrizeni keyed by id and shown by nazev, with popis as the
 * detail field. It has three 80-wide popup columns and sets no cache id.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ESS
{
    public class CiselnikESSZpusobVyrizeniGen : CYVETOCiselnik
    {
        public CiselnikESSZpusobVyrizeniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikESSZpusobVyrizeniGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"nazev";
            this.AddPopupColumn(@"nazev", @"Název", 80);
            this.DetailField = @"popis";
            this.AddPopupColumn(@"popis", @"Popis", 80);
            // systemovy is listed in the popup only; it is not the key, display or detail field.
            this.AddPopupColumn(@"systemovy", @"Systémový", 80);
            Init(@"cESSZpusobVyrizeni");
        }
    }
}
