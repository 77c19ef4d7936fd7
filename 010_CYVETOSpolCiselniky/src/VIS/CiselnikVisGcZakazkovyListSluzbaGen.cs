/*
 * Configures a lookup over cVisGcZakazkovyListSluzbaCiselnik keyed by id and shown by nazev, with
 * celkovyPocetHodin as the detail field. It has two 80-wide popup columns and uses
 * cVisGcZakazkovyListSluzba as the cache id.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    public class CiselnikVisGcZakazkovyListSluzbaGen : CYVETOCiselnik
    {
        public CiselnikVisGcZakazkovyListSluzbaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikVisGcZakazkovyListSluzbaGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"nazev";
            this.AddPopupColumn(@"nazev", @"Název", 80);
            // The detail field is celkovyPocetHodin, whose popup column is headed PočetHodin.
            this.DetailField = @"celkovyPocetHodin";
            this.AddPopupColumn(@"celkovyPocetHodin", @"PočetHodin", 80);
            this.IDProCache = @"cVisGcZakazkovyListSluzba";
            // Init is called last, after the cache id is set.
            Init(@"cVisGcZakazkovyListSluzbaCiselnik");
        }
    }
}
