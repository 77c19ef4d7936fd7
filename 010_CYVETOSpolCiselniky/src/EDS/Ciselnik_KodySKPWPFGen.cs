/*
 * Builds a tree-view lookup over _eKodySKPDD. The Gen class sets key id, display kod, detail
 * nazev, two popup columns, the eKodySKP_id parent column and the cache id, then calls Init. After
 * base.AdjustControls, the form class switches to TreeView mode. It uses proStrom as node text,
 * ikona as the image column and vybratelny as the selectability column, and registers seven icons.
 */
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.SpolCiselniky;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikKodySKPWPFGen : CYVETOCiselnik
    {
        public CiselnikKodySKPWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : 
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikKodySKPWPFGen() : 
            base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 57;
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 80);
            this.DetailField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            // This parent column is used once the form class turns on TreeView mode.
            this.IDParentTreeView = "eKodySKP_id"; 
            this.IDProCache = "_eKodySKP";
            this.Init("_eKodySKPDD");
        }
    }

    /// <summary>
    /// Implementace třídy CiselnikKodySKPWPF použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodySKPWPF")]
    public class CiselnikKodySKPWPF : CiselnikKodySKPWPFGen
    {
        protected override void AdjustControls()
        {
            base.AdjustControls();
            this.ZpusobZobrazeni = CYVETOCiselnik.ZpusobZobrazeniEnum.TreeView;            
            this.DisplayFieldTreeView = "proStrom";
            this.ImageIndexField = "ikona";
            this.ColumnIsSelectedAllowed = "vybratelny";
            // Keys 0 to 6 are registered; keys 4, 5 and 6 share the same EDS_Vydaje_Mnozina.ico
            // file.
            this.AddImage("0", @"\Images\EDS\EDS_nelzeVybrat.ico");
            this.AddImage("1", @"\Images\EDS\EDS_Kolecko.ico");
            this.AddImage("2", @"\Images\EDS\EDS_Vydaje_Bloky.ico");
            this.AddImage("3", @"\Images\EDS\EDS_Vydaje_Okruhy.ico");
            this.AddImage("4", @"\Images\EDS\EDS_Vydaje_Mnozina.ico");
            this.AddImage("5", @"\Images\EDS\EDS_Vydaje_Mnozina.ico");
            this.AddImage("6", @"\Images\EDS\EDS_Vydaje_Mnozina.ico");
        }

        public CiselnikKodySKPWPF()
        {
        }
    }
}
