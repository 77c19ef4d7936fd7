/*
 * Sets up a lookup over _eProjektUcastnikDD, keyed by id. It shows ucastnik in a 70-wide box, with
 * AdresaCela as detail and a popup of three 200-wide columns. The form class adds nothing beyond a
 * parameterless constructor.
 */
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.SpolCiselniky;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikProjektUcastnikWPFGen : CYVETOCiselnik
    {
        public CiselnikProjektUcastnikWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : 
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikProjektUcastnikWPFGen() : 
            base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 70;
            this.DisplayField = "ucastnik";
            this.AddPopupColumn("ucastnik", "Účastník", 200);
            this.DetailField = "AdresaCela";
            this.AddPopupColumn("AdresaCela", "Adresa", 200);
            // idodico appears only in the popup, not as the display or detail field.
            this.AddPopupColumn("idodico", "IČ,DIČ,...", 200);
            this.IDProCache = "_eProjektUcastnik";
            this.Init("_eProjektUcastnikDD");
        }
    }

    /// <summary>
    /// Implementace třídy CiselnikProjektUcastnikWPF použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikProjektUcastnikWPF")]
    public class CiselnikProjektUcastnikWPF : CiselnikProjektUcastnikWPFGen
    {
        /// <summary>
        /// As the only constructor here, this is the one forms use; it chains to the Gen
        /// parameterless constructor.
        /// </summary>
        public CiselnikProjektUcastnikWPF()
        {
        }
    }
}
