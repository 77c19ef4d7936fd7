/*
 * Configures the organisational-structure level lookup, keyed by id and shown by nazev. It has
 * four 80-wide popup columns (nazev, poradi, uroven, zkratka), no DetailField, and PopisekVisible
 * turned off.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikUrovenOrganizacniStrukturyWPFGen : CYVETOCiselnik
    {

        public CiselnikUrovenOrganizacniStrukturyWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikUrovenOrganizacniStrukturyWPFGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"nazev";
            this.AddPopupColumn(@"nazev", @"Název", 80);
            this.AddPopupColumn(@"poradi", @"Pořadí", 80);
            this.AddPopupColumn(@"uroven", @"Úroveň", 80);
            this.AddPopupColumn(@"zkratka", @"Zkratka", 80);
            this.PopisekVisible = false;

            // Init receives _eUrovenOrganizacniStruktury only after every field, column and
            // PopisekVisible is set.
            Init(@"_eUrovenOrganizacniStruktury");
        }
    }
}
