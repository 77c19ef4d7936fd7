using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.DO
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikDOKodyInformacnihoSystemu
    /// </summary>
    public class CiselnikDOKodyInformacnihoSystemuWPFGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikDOKodyInformacnihoSystemuWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikDOKodyInformacnihoSystemuWPFGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // The key is the row id, and the system code is the display value.
            KeyField = "id";

            DisplayField = "kodInformacnihoSystemu";
            AddPopupColumn("kodInformacnihoSystemu", "Kód IS", 80);

            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);

            // No cache id is set before Init, and Init is the last step.
            Init("cDOKodyInformacnihoSystemu");
        }
    }

}
