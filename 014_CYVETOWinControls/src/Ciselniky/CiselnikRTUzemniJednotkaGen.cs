/*
 * Configures a picker over cRTUzemniJednotka. The constructors only forward to AvCiselnik.
 * InitializeFromMDA sets the id key, kod display and nazev detail, and adds kod, nazev and uroven
 * as popup columns before calling Init. It sets no IDProCache.
 */
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRTUzemniJednotkaGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRTUzemniJednotkaGen
        (
              string _povoleneOperatory
            , string _prednastavitOperator
            , string _hodnotaKPredvyplnen
        ) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }
        public CiselnikRTUzemniJednotkaGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);
            AddPopupColumn("uroven", "Úroveň", 80);

            Init("cRTUzemniJednotka");
        }
    }
}
