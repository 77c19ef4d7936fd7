/*
 * Defines a lookup over cESSPodatelna keyed by id and shown by nazev. It has a single 80-wide
 * popup column headed Podatelna and sets no detail field or cache id.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ESS
{
    public class CiselnikESSPodatelnaGen : CYVETOCiselnik
    {
        public CiselnikESSPodatelnaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikESSPodatelnaGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"nazev";
            this.AddPopupColumn(@"nazev", @"Podatelna", 80);
            // Init comes last so that it runs with the key, the display field and the column
            // already set.
            Init(@"cESSPodatelna");
        }
    }
}
