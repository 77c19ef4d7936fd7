/*
 * Configures the COR element picker. Both constructors only forward to AvCiselnik. The setup lives
 * in InitializeFromMDA: it sets the id key, kod display and nazev detail, adds both as popup
 * columns, sets the cache id cRSPKodyCORPrvek, and finally calls Init on the same object name.
 */
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRSPKodyCORPrvekGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRSPKodyCORPrvekGen
        (
              string _povoleneOperatory
            , string _prednastavitOperator
            , string _hodnotaKPredvyplnen
        ) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }
        public CiselnikRSPKodyCORPrvekGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            IDProCache = "cRSPKodyCORPrvek";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód COR prvku", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název COR prvku", 80);

            Init("cRSPKodyCORPrvek");
        }
    }
}
