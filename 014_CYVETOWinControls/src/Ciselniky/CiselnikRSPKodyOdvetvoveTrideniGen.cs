/*
 * Configures the sectoral picker. Its constructors only forward to AvCiselnik. InitializeFromMDA
 * sets the id key, kod display and nazev detail, adds both as popup columns, and sets the cache id
 * cRSPKodyOdvetvoveTrideni. Only after all of that does it call Init on
 * cRSPKodyOdvetvoveTrideniAgenda.
 */
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRSPKodyOdvetvoveTrideniGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRSPKodyOdvetvoveTrideniGen
        (
              string _povoleneOperatory
            , string _prednastavitOperator
            , string _hodnotaKPredvyplnen
        ) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }
        public CiselnikRSPKodyOdvetvoveTrideniGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód odvětví", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název paragrafu", 80);
            IDProCache = "cRSPKodyOdvetvoveTrideni";

            Init("cRSPKodyOdvetvoveTrideniAgenda");
        }
    }
}
