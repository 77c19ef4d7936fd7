/*
 * Sets up a CYVETOCiselnik lookup over cERMSTypDSAgenda, keyed by id. It displays kod with popis
 * as detail and has an 80-wide popup column for each. No DisplayWidth is set, so it keeps whatever
 * the base provides. The form class only adds a parameterless constructor.
 */
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.SpolCiselniky;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ERMS
{
    public class CiselnikERMSTypDSGen : CYVETOCiselnik
    {
        public CiselnikERMSTypDSGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : 
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikERMSTypDSGen() : 
            base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 80);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 80);
            // The cache id and the Init source name are separate names here.
            this.IDProCache = "cERMSTypDS";
            this.Init("cERMSTypDSAgenda");
        }
    }

    /// <summary>
    /// Implementace třídy CiselnikERMSTypDS použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSTypDS")]
    public class CiselnikERMSTypDS : CiselnikERMSTypDSGen
    {
        public CiselnikERMSTypDS()
        {
        }
    }
}
