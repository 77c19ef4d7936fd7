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
    public class CiselnikRSPKodyZdrojWPFGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
		public CiselnikRSPKodyZdrojWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikRSPKodyZdrojWPFGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayWidth = 70;
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 50);

            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 350);

            // The cache identifier is the source name passed to Init without its Agenda suffix.
            IDProCache = "cRSPKodyZdroj";

            Init("cRSPKodyZdrojAgenda");
        }


        
        
    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyZdrojWPF")]
    public class CiselnikRSPKodyZdrojWPF : CiselnikRSPKodyZdrojWPFGen
    {
        
    }
}
