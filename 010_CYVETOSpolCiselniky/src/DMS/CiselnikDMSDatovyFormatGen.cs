/*
 * Configures a lookup over the cDMSDatovyFormat source. Rows are keyed by id and shown by nazev,
 * with popis as the detail field. The popup lists six columns, each 80 wide. Both constructors
 * leave all setup to InitializeFromMDA.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
namespace CYVETO.SpolCiselniky.DMS
{
    public class CiselnikDMSDatovyFormatGen : CYVETOCiselnik
    {
        public CiselnikDMSDatovyFormatGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikDMSDatovyFormatGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"nazev";
            this.AddPopupColumn(@"nazev", @"Název", 80);
            this.DetailField = @"popis";
            this.AddPopupColumn(@"popis", @"Popis", 80);
            this.AddPopupColumn(@"povolenyVystupni", @"Výstupní", 80);
            this.AddPopupColumn(@"povolenyPrijem", @"Příjem", 80);
            this.AddPopupColumn(@"pripony", @"Připony", 80);
            this.AddPopupColumn(@"norma", @"Norma", 80);
            // Init runs last, once the key, display and detail fields and every popup column are
            // already set.
            Init(@"cDMSDatovyFormat");
        }
    }
}
