/*
 * Sets up a CYVETOCiselnik lookup over the _eKodyBankyDD source. It is keyed by id and shows
 * kodBanky in a 70-wide box, with nazev as the detail field. The popup has three columns:
 * kodBanky, nazev and kodStatuZkraceny. Both constructors only forward to the base.
 */
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.SpolCiselniky;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikKodyBankyWPFGen : CYVETOCiselnik
    {
        public CiselnikKodyBankyWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : 
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikKodyBankyWPFGen() : 
            base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 70;
            this.DisplayField = "kodBanky";
            this.AddPopupColumn("kodBanky", "Kód banky", 40);
            this.DetailField = "nazev";
            this.AddPopupColumn("nazev", "Název banky", 300);
            this.AddPopupColumn("kodStatuZkraceny", "Stát", 30);
            this.IDProCache = "_eKodyBanky";
            // Init is the last step, after every key, display, column and cache setting.
            this.Init("_eKodyBankyDD");
        }
    }
}
