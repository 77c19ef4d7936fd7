/*
 * Sets up a lookup keyed by id whose only column is financniMisto at width 80. No DetailField is
 * assigned, and PopisekVisible is turned off. The cache id cIAEKodyZpravaUzelFM differs from the
 * Init name cIAEFMPodleTypuZpravAUzlu.
 */
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.IAE
{
    /// <summary>
    /// Číselník kódů zpráv s uzly
    /// </summary>
    public class CiselnikIAEKodyZpravaUzelFMGen : CYVETOCiselnik
    {
        /// <summary>
        /// Forwards all three arguments unchanged to the base constructor.
        /// </summary>
        public CiselnikIAEKodyZpravaUzelFMGen(string _povoleneOperatory, string _prednastavitOperator,
                               string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator,
                  _hodnotaKPredvyplnen)
        {
        }
        public CiselnikIAEKodyZpravaUzelFMGen()
        {
        }


        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "financniMisto";
            this.AddPopupColumn("financniMisto", "Finanční místo", 80);
            this.PopisekVisible = false;
            this.IDProCache = "cIAEKodyZpravaUzelFM";
            this.Init("cIAEFMPodleTypuZpravAUzlu");
        }
    }
}
