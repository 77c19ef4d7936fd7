/*
 * Configures a picker over cRSPKodyFinancniMistoAgenda. The two constructors only forward to
 * AvCiselnik. InitializeFromMDA sets id as key, kod for display and nazev as detail, adds both as
 * 80-wide popup columns, and sets the cache id cRSPKodyFinancniMisto. Init is called last, so the
 * cache id and the bound object name differ.
 */
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRSPKodyFinancniMistoGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRSPKodyFinancniMistoGen
        (
              string _povoleneOperatory
            , string _prednastavitOperator
            , string _hodnotaKPredvyplnen
        ) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }
        public CiselnikRSPKodyFinancniMistoGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód finančního místa", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název finančního místa", 80);
            IDProCache = "cRSPKodyFinancniMisto";

            Init("cRSPKodyFinancniMistoAgenda");
        }
    }
}
