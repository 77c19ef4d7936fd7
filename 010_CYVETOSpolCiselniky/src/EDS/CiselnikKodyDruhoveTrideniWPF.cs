/*
 * Builds a tree-displayed selection control. In InitializeFromMDA the generated base sets the key,
 * display and detail columns, a parent-id column, a cache identifier and the source. In
 * AdjustControls the attributed subclass switches to tree-in-grid display and names the tree-text,
 * icon and selectable columns. It also widens the control, registers four icons and, outside
 * design mode, applies a year filter through the write-only Rok property.
 */
using System.Drawing.Design;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using System.Windows.Controls;
using System.Windows;

namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikKodyDruhoveTrideniWPFGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikKodyDruhoveTrideniWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikKodyDruhoveTrideniWPFGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayWidth = 70;
            DisplayField = "kodPolozky";
            AddPopupColumn("kodPolozky", "Kód", 60);

            DetailField = "nazevPolozky";
            AddPopupColumn("nazevPolozky", "Název", 300);

            IDParentTreeView = "eKodyDruhoveTrideni_id";
            IDProCache = "isp_eKodyDruhoveTrideni";

            Init("_eKodyDruhoveTrideniDD");
        }



    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyDruhoveTrideniWPF")]
    public class CiselnikKodyDruhoveTrideniWPF : CiselnikKodyDruhoveTrideniWPFGen
    {
        /// <summary>
        /// AdjustControls
        /// </summary>
        protected override void AdjustControls()
        {
            // Base adjustments run first, so any of the properties below that the base also sets
            // end up with the values assigned here.
            base.AdjustControls();

            // D is the same alias the Rok setter writes into the Where text.
            SqlTablePrefix = "D";
            ZpusobZobrazeni = ZpusobZobrazeniEnum.StrukturaVTabulceStrom;
            
            DisplayFieldTreeView = "proStrom";

            ImageIndexField = "ikona";  

            ColumnIsSelectedAllowed = "vybratelny";

            this.Width = 600.0;

            // Icons are registered under the string keys 0 to 3.
            AddImage("0", @"\Images\EDS\EDS_Kolecko.ico");
            AddImage("1", @"\Images\EDS\EDS_Vydaje_Bloky_d.ico");
            AddImage("2", @"\Images\EDS\EDS_Vydaje_Okruhy_d.ico");
            AddImage("3", @"\Images\EDS\EDS_Vydaje_Mnozina.ico");


            // In the designer this method leaves Where untouched. At run time Rok = 2009 assigns
            // Where the text " D.rok = 2009". Because Rok has no getter, the year cannot be read
            // back.
            if (Sys.SharedFramework.NotDesignMode)
		    {
                // The year filter is set to the assigned year.
                Rok = 2009;
			}
        }



        /// <summary>
        /// Rok
        /// </summary>
        public int Rok { set { this.Where = " D.rok = " + value; } }
    }
}
