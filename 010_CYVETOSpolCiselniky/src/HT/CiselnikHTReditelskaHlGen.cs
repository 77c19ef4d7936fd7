/*
 * Generated picker whose InitializeFromMDA sets the key, display cisloHlaseniFirmaProjekt and
 * detail predmet, adds a popup column for each, then calls Init with cHTReditelskaHl. It assigns
 * no IDProCache, and neither constructor configures anything.
 */
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky.HT
{
    public class CiselnikHTReditelskaHlGen : XAMLControls.Custom.CYVETOCiselnik
    {
        #region Constructors

        public CiselnikHTReditelskaHlGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikHTReditelskaHlGen()
            : base()
        {
        }
        #endregion Constructors

        protected override void InitializeFromMDA()
        {
            // Atributy
            KeyField = "id";
            DisplayField = "cisloHlaseniFirmaProjekt";
            AddPopupColumn("cisloHlaseniFirmaProjekt", "Číslo hlášení firma projekt", 80);
            DetailField = "predmet";
            AddPopupColumn("predmet", "Předmět", 80);
            Init("cHTReditelskaHl");
        }
    }
}
