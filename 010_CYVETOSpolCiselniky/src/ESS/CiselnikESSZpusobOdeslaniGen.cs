/*
 * Sets up a lookup over cESSZpusobOdeslaniAgenda keyed by id and shown by nazev. It uses popis as
 * the detail field and has two 80-wide popup columns, nazev and popis.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ESS
{
    public class CiselnikESSZpusobOdeslaniGen : CYVETOCiselnik
    {
        public CiselnikESSZpusobOdeslaniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikESSZpusobOdeslaniGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"nazev";
            this.AddPopupColumn(@"nazev", @"Název", 80);
            this.DetailField = @"popis";
            this.AddPopupColumn(@"popis", @"Popis", 80);
            // The cache id cESSZpusobOdeslani is the Init source name without its Agenda suffix,
            // and it is set before Init.
            this.IDProCache = @"cESSZpusobOdeslani";
            Init(@"cESSZpusobOdeslaniAgenda");
        }
    }
}
