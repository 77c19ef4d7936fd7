/*
 * Defines a lookup over cUTInventuraAgenda keyed by id and shown by cislo, with nazev as the
 * detail field. It has four 80-wide popup columns and uses cUTInventura as the cache id.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.UT
{
    public class CiselnikUTInventuraGen : CYVETOCiselnik
    {
        public CiselnikUTInventuraGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikUTInventuraGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"cislo";
            this.AddPopupColumn(@"cislo", @"Číslo", 80);
            this.DetailField = @"nazev";
            this.AddPopupColumn(@"nazev", @"Název", 80);
            // typLong and stavLong appear only as popup columns, after the display and detail
            // columns.
            this.AddPopupColumn(@"typLong", @"Typ", 80);
            this.AddPopupColumn(@"stavLong", @"Stav", 80);
            this.IDProCache = @"cUTInventura";
            // Init runs once everything above is set.
            Init(@"cUTInventuraAgenda");
        }
    }
}
