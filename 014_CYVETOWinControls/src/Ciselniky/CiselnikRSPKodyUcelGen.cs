/*
 * Configures a picker over cRSPKodyUcelAgenda. The constructors only forward to AvCiselnik.
 * InitializeFromMDA sets the id key, kod display and nazev detail, adds both as popup columns, and
 * sets the cache id cRSPKodyUcel before calling Init last.
 */
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRSPKodyUcelGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRSPKodyUcelGen
        (
              string _povoleneOperatory
            , string _prednastavitOperator
            , string _hodnotaKPredvyplnen
        ) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }
        public CiselnikRSPKodyUcelGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód účelu", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název účelu", 80);
            IDProCache = "cRSPKodyUcel";

            Init("cRSPKodyUcelAgenda");
        }
    }
}
