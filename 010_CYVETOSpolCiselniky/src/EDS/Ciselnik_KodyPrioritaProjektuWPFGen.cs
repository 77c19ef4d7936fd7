/*
 * Sets up a lookup over _eKodyPrioritaProjektuDD, keyed by id. It shows kodPrioritaProjektu in a
 * 45-wide box, with popis as detail and a two-column popup. The form class keeps that setup and
 * only changes the control width, after the base AdjustControls has run.
 */
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.SpolCiselniky;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikKodyPrioritaProjektuWPFGen : CYVETOCiselnik
    {
        public CiselnikKodyPrioritaProjektuWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : 
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikKodyPrioritaProjektuWPFGen() : 
            base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 45;
            this.DisplayField = "kodPrioritaProjektu";
            this.AddPopupColumn("kodPrioritaProjektu", "Kód", 40);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 450);
            this.IDProCache = "_eKodyPrioritaProjektu";
            // Init is reached only after all fields, columns and the cache id are set.
            this.Init("_eKodyPrioritaProjektuDD");
        }
    }

    /// <summary>
    /// Implementace třídy CiselnikKodyPrioritaProjektuWPF použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyPrioritaProjektuWPF")]
    public class CiselnikKodyPrioritaProjektuWPF : CiselnikKodyPrioritaProjektuWPFGen
    {
        protected override void AdjustControls()
        {
            base.AdjustControls();

            // Set after base.AdjustControls, so this width is the value that stays in place.
            this.Width = 250;
        }
        public CiselnikKodyPrioritaProjektuWPF()
        {
        }
    }
}
