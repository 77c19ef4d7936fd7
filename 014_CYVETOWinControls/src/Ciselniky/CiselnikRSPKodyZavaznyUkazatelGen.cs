/*
 * Configures a picker over cRSPKodyZavaznyUkazatelAgenda. Both constructors only forward to
 * AvCiselnik. InitializeFromMDA sets id as key, kod for display and nazev as detail, and adds both
 * as popup columns. It then sets the cache id cRSPKodyZavaznyUkazatel and calls Init as the final
 * step.
 */
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRSPKodyZavaznyUkazatelGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRSPKodyZavaznyUkazatelGen
        (
              string _povoleneOperatory
            , string _prednastavitOperator
            , string _hodnotaKPredvyplnen
        ) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }
        public CiselnikRSPKodyZavaznyUkazatelGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód závazného ukazatele", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název závazného ukazatele", 80);
            IDProCache = "cRSPKodyZavaznyUkazatel";

            Init("cRSPKodyZavaznyUkazatelAgenda");
        }
    }
}
