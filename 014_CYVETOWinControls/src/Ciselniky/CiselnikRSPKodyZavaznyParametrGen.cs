/*
 * Configures a picker over cRSPKodyZavaznyParametrAgenda. Both constructors only forward to
 * AvCiselnik. InitializeFromMDA sets id as key, kod for display and nazev as detail, and adds both
 * as popup columns. It then sets the cache id cRSPKodyZavaznyParametr and calls Init as the final
 * step.
 */
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRSPKodyZavaznyParametrGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRSPKodyZavaznyParametrGen
        (
              string _povoleneOperatory
            , string _prednastavitOperator
            , string _hodnotaKPredvyplnen
        ) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }
        public CiselnikRSPKodyZavaznyParametrGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód závazného parametru", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název závazného parametru", 80);
            IDProCache = "cRSPKodyZavaznyParametr";

            Init("cRSPKodyZavaznyParametrAgenda");
        }
    }
}
