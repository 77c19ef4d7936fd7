/*
 * Configures a lookup over cRSPKodyFinancniMistoAgenda keyed by id and shown by kod, with nazev as
 * the detail field. It has two 80-wide popup columns and uses cRSPKodyFinancniMisto as the cache
 * id.
 */
using System.Windows;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Ciselnik finančních míst RSP
    /// </summary>
    public class CiselnikRSPKodyFinancniMistoWPFGen : CYVETOCiselnik
    {
        /// <summary>
        /// Both constructors have empty bodies; configuration happens only in InitializeFromMDA.
        /// </summary>
        public CiselnikRSPKodyFinancniMistoWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikRSPKodyFinancniMistoWPFGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"kod";
            this.AddPopupColumn(@"kod", @"Kód", 80);
            this.DetailField = @"nazev";
            this.AddPopupColumn(@"nazev", @"Název", 80);
            this.IDProCache = @"cRSPKodyFinancniMisto";
            // Init comes last, after the cache id is set.
            Init(@"cRSPKodyFinancniMistoAgenda");
        }
    }
}
