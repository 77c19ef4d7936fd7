/*
 * Configures a tree-displayed selection control. The generated base declares the key, display and
 * detail columns, a cache identifier and the source. The attributed subclass also implements
 * ISourceProFiltry and IVratVsechnyKdyzNeniVybranZadny. Its InitializeFromMDA sets the loading
 * mode, makes sure AdditionalParms exists and sets Aktual before delegating to the base, then
 * switches to tree-in-grid display.
 */
using System.Collections;
using System.Drawing.Design;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RZ
{
    public class CiselnikStrediskoEDSWPFGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
		public CiselnikStrediskoEDSWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikStrediskoEDSWPFGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayWidth = 80;
            DisplayField = "cislo";
            AddPopupColumn("cislo", "Číslo stř.", 80);

            DetailField = "nazev";
            AddPopupColumn("nazev", "Název střediska", 140);

            IDProCache = "cStredisko";

            Init("cStrediskoCiselnikEDS");
        }
    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikStrediskoEDSWPF")]
    public class CiselnikStrediskoEDSWPF : CiselnikStrediskoEDSWPFGen, CYVETO.CYVETOFramework.Interfaces.ISourceProFiltry, CYVETO.CYVETOFramework.IVratVsechnyKdyzNeniVybranZadny
    {
        protected override void InitializeFromMDA()
        {
            // Settings made before base.InitializeFromMDA are already in place when that method's
            // Init call runs.
            ZpusobNacteni = XAMLControls.Custom.CYVETOCiselnik.ZpusobNacteniEnum.StranujNenacitejNeviditelneLazy; 

            if (this.AdditionalParms == null)  this.AdditionalParms = new Hashtable();
            this.Aktual = true;

            base.InitializeFromMDA();

            // Display mode is assigned after the base has called Init, whereas the other tree
            // controls set it in AdjustControls.
            ZpusobZobrazeni = XAMLControls.Custom.CYVETOCiselnik.ZpusobZobrazeniEnum.StrukturaVTabulceStrom;



        }



    }
}
