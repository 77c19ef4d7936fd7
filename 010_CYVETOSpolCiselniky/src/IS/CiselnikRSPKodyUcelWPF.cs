/*
 * Configures a selection control with kod as the display column, with a display width of 70 and a
 * popup width of 50. popis is the detail column, with a popup width of 350. A cache identifier is
 * assigned before Init receives the source name. The attributed subclass only carries the MDA
 * name.
 */
using System.Drawing.Design;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.SpolCiselniky.IS
{
    public class CiselnikRSPKodyUcelWPFGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
		public CiselnikRSPKodyUcelWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikRSPKodyUcelWPFGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            // DisplayWidth 70 is set independently of the 50 given to the same kod column in the
            // popup.
            DisplayWidth = 70;
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 50);

            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 350);

            IDProCache = "cRSPKodyUcel";

            Init("cRSPKodyUcelAgenda");
        }


        
        
    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyUcelWPF")]
    public class CiselnikRSPKodyUcelWPF : CiselnikRSPKodyUcelWPFGen
    {
        
    }
}
