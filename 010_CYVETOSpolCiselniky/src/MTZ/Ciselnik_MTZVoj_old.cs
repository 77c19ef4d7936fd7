/*
 * Sets up an AvCiselnik lookup over cMTZVojCiselnik, keyed by id. It displays kodVoj with nazevVoj
 * as detail in two 80-wide popup columns and caches as cMTZVoj. The form class only adds a
 * parameterless constructor.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.MTZ
{
    public class CiselnikMTZVojOldGen : AvCiselnik, AvICiselnik
    {
        public CiselnikMTZVojOldGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
             {}

        public CiselnikMTZVojOldGen() : base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kodVoj";
            this.AddPopupColumn("kodVoj", "Kód", 80);
            this.DetailField = "nazevVoj";
            this.AddPopupColumn("nazevVoj", "Název", 80);
            this.IDProCache = "cMTZVoj";
            // Init is the last step, after the cache id is assigned.
            this.Init("cMTZVojCiselnik");
        }
    }

    /// <summary>
    /// Implementace třídy CiselnikMTZVojOld použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikMTZVojOld")]
    public class CiselnikMTZVojOld : CiselnikMTZVojOldGen
    {
        public CiselnikMTZVojOld()
        {
        }
    }
}
