/*
 * Configures a lookup over cESSTypDokumentuAgenda keyed by id and shown by kod, with nazev as the
 * detail field. It has two 80-wide popup columns and uses cESSTypDokumentu as the cache id.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ESS
{
    public class CiselnikESSTypDokumentuGen : CYVETOCiselnik
    {
        public CiselnikESSTypDokumentuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikESSTypDokumentuGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"kod";
            this.AddPopupColumn(@"kod", @"Kód", 80);
            this.DetailField = @"nazev";
            this.AddPopupColumn(@"nazev", @"Název", 80);
            // Among these lookups, only this one sets IDParentTreeView, here to the column
            // cESSTypDokumentu_id, and it does so before Init.
            this.IDParentTreeView = @"cESSTypDokumentu_id";
            this.IDProCache = @"cESSTypDokumentu";
            Init(@"cESSTypDokumentuAgenda");
        }
    }
}
