/*
 * Configures a picker over cRSPKodyZdrojAgenda. The constructors only forward to AvCiselnik.
 * InitializeFromMDA sets the id key, kod display and nazev detail, adds both as popup columns, and
 * sets the cache id cRSPKodyZdroj before calling Init last.
 */
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRSPKodyZdrojGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRSPKodyZdrojGen
        (
              string _povoleneOperatory
            , string _prednastavitOperator
            , string _hodnotaKPredvyplnen
        ) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }
        public CiselnikRSPKodyZdrojGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód zdroje", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název zdroje", 80);
            IDProCache = "cRSPKodyZdroj";

            Init("cRSPKodyZdrojAgenda");
        }
    }
}
