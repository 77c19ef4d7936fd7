/*
 * Configures a picker over cRTUcelovyZnak. The constructors only forward to AvCiselnik.
 * InitializeFromMDA sets the id key, kod display and nazev detail, adds both as popup columns, and
 * calls Init last. Unlike the RSP pickers, it sets no IDProCache.
 */
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRTUcelovyZnakGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRTUcelovyZnakGen
        (
              string _povoleneOperatory
            , string _prednastavitOperator
            , string _hodnotaKPredvyplnen
        ) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }
        public CiselnikRTUcelovyZnakGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);

            Init("cRTUcelovyZnak");
        }
    }
}
