/*
 * Sets up a lookup over the cDMSUloziste source, keyed by id and shown by nazev. It uses popis as
 * the detail field and has two 80-wide popup columns, nazev and popis.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.DMS
{
    public class CiselnikDMSUlozisteGen : CYVETOCiselnik
    {
        public CiselnikDMSUlozisteGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikDMSUlozisteGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"nazev";
            this.AddPopupColumn(@"nazev", @"Název", 80);
            this.DetailField = @"popis";
            this.AddPopupColumn(@"popis", @"Popis", 80);
            // Init is the last step, after all fields and both columns are set.
            Init(@"cDMSUloziste");
        }
    }
}
