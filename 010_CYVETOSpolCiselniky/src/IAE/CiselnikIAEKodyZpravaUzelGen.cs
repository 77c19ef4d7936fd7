using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.IAE
{
    /// <summary>
    /// Číselník kódů zpráv s uzly
    /// </summary>
    public class CiselnikIAEKodyZpravaUzelGen : CYVETOCiselnik
    {
        public CiselnikIAEKodyZpravaUzelGen(string _povoleneOperatory, string _prednastavitOperator,
                               string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator,
                  _hodnotaKPredvyplnen)
        {
        }
        public CiselnikIAEKodyZpravaUzelGen()
        {
        }


        /// <summary>
        /// The key is id, the display is kodZprava and the detail is nazevZprava.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kodZprava";
            this.AddPopupColumn("kodZprava", "Kód", 80);
            DetailField = "nazevZprava";
            this.AddPopupColumn("nazevZprava", "Název", 80);
            this.IDProCache = "cIAEKodyZpravaUzel";
            this.Init("cIAEKodyZpravaUzelAgenda");
        }
    }
}
