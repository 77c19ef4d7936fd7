/*
 * Sets up a lookup over cMenaPKPokladnaG2G, keyed by id. It shows kod in a 45-wide box under the
 * Měna caption, with popis as detail, and caches as cMena. The form class only adds a
 * parameterless constructor.
 */
using System;
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.SpolCiselniky;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.GC
{
    public class CiselnikMenaWPFGen : CYVETOCiselnik
    {
        public CiselnikMenaWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : 
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikMenaWPFGen() : 
            base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 45;
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Měna", 50);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 350);
            this.IDProCache = "cMena";
            // The cache id and the Init source name differ, and Init follows every other setting.
            this.Init("cMenaPKPokladnaG2G");
        }
    }

    /// <summary>
    /// Implementace třídy CiselnikMenaWPF použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikMenaWPF")]
    public class CiselnikMenaWPF : CiselnikMenaWPFGen
    {
        public CiselnikMenaWPF()
        {
        }

    }
}
