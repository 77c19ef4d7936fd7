/*
 * Sets up an AvCiselnik lookup over cMTZOdberneMisto, keyed by id. It displays kodOdbMista with
 * nazevOdbMista as detail and adds popis as a third popup column. The form class only adds a
 * parameterless constructor.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.MTZ
{
    public class CiselnikMTZOdberneMistoOldGen : AvCiselnik, AvICiselnik
    {
        public CiselnikMTZOdberneMistoOldGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
             {}

        public CiselnikMTZOdberneMistoOldGen() : base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kodOdbMista";
            this.AddPopupColumn("kodOdbMista", "Kód", 80);
            this.DetailField = "nazevOdbMista";
            this.AddPopupColumn("nazevOdbMista", "Název", 80);
            this.AddPopupColumn("popis", "Popis", 80);
            // No IDProCache is set here, whereas CiselnikMTZKatalogOldGen and CiselnikMTZVojOldGen
            // set one before Init.
            this.Init("cMTZOdberneMisto");
        }
    }

    /// <summary>
    /// Implementace třídy CiselnikMTZOdberneMistoOld použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikMTZOdberneMistoOld")]
    public class CiselnikMTZOdberneMistoOld : CiselnikMTZOdberneMistoOldGen
    {
        public CiselnikMTZOdberneMistoOld()
        {
        }
    }
}
