/*
 * Configures a flat selection control. Its display column is kodKapitola, with a display width of
 * 80, and its detail column is popis. Both also appear as popup columns of width 80. Init is then
 * called with the source name, and no cache identifier is set. The attributed subclass only
 * carries the MDA name.
 */
using System.Drawing.Design;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikKodyKapitolaWPFGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
		public CiselnikKodyKapitolaWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikKodyKapitolaWPFGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayWidth = 80;
            DisplayField = "kodKapitola";
            AddPopupColumn("kodKapitola", "Kód", 80);

            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);

            // Init is the last step, after all columns are declared.
            Init("_eKodyKapitola");
        }


    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyKapitolaWPF")]
    public class CiselnikKodyKapitolaWPF : CiselnikKodyKapitolaWPFGen
    {
    }
}
