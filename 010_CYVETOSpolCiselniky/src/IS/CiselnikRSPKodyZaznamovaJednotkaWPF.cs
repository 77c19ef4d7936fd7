/*
 * Configures a selection control with kod as the display column, with a display width of 57 and a
 * popup width of 50. popis is the detail column, with a popup width of 350. Init then receives the
 * source name, and no cache identifier is set. The attributed subclass only carries the MDA name.
 */
using System.Drawing.Design;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.SpolCiselniky.IS
{
    public class CiselnikRSPKodyZaznamovaJednotkaWPFGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
		public CiselnikRSPKodyZaznamovaJednotkaWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikRSPKodyZaznamovaJednotkaWPFGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayWidth = 57;
            DisplayField = "kod";
            // The header text is lowercase here, while the other popup headers in these controls
            // are capitalised.
            AddPopupColumn("kod", "kód", 50);

            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 350);

            Init("cRSPKodyZaznamovaJednotka");
        }



    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyZaznamovaJednotkaWPF")]
    public class CiselnikRSPKodyZaznamovaJednotkaWPF : CiselnikRSPKodyZaznamovaJednotkaWPFGen
    {
        
    }
}
