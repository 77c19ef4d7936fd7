/*
 * Builds a tree-displayed selection control and a variant of it. In InitializeFromMDA the
 * generated base declares the key, display, detail and parent-id columns, a cache identifier and
 * the source. In AdjustControls the attributed subclass turns on tree-in-grid display, names the
 * tree-text, icon and selectable columns, and registers icons. Outside design mode it also sets
 * Rok, which both stores the year and writes the Where filter. The _5U subclass runs all of that
 * and then adds an uroven entry of 5 to AdditionalParms.
 */
using System.Collections;
using System.Drawing.Design;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using System.Windows.Controls;
using System.Windows;

namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikKodyOdvetvoveTrideniWPFGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikKodyOdvetvoveTrideniWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikKodyOdvetvoveTrideniWPFGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayWidth = 70;
            DisplayField = "kodOdvetvi";
            AddPopupColumn("kodOdvetvi", "Kód", 60);

            DetailField = "nazevOdvetvi";
            AddPopupColumn("nazevOdvetvi", "Název", 300);

            IDParentTreeView = "eKodyOdvetvoveTrideni_ID";
            IDProCache = "isp_eKodyOdvetvoveTrideni";

            Init("_eKodyOdvetvoveTrideniDD");
        }



    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyOdvetvoveTrideniWPF")]
    public class CiselnikKodyOdvetvoveTrideniWPF : CiselnikKodyOdvetvoveTrideniWPFGen
    {
        protected override void AdjustControls()
        {
            base.AdjustControls();

            SqlTablePrefix = "R";
            ZpusobZobrazeni = ZpusobZobrazeniEnum.StrukturaVTabulceStrom;

            DisplayFieldTreeView = "proStrom";

            ImageIndexField = "ikona";  

            ColumnIsSelectedAllowed = "vybratelny";

            this.Width = 600.0;

            // Keys run from 0 to 4, and keys 0 and 1 are given the same icon file.
            AddImage("0", @"\Images\EDS\EDS_Kolecko.ico");
            AddImage("1", @"\Images\EDS\EDS_Kolecko.ico");
            AddImage("2", @"\Images\EDS\EDS_Vydaje_Bloky_d.ico");
            AddImage("3", @"\Images\EDS\EDS_Vydaje_Okruhy_d.ico");
            AddImage("4", @"\Images\EDS\EDS_Vydaje_Mnozina.ico");

            if (Sys.SharedFramework.NotDesignMode)
            {
                // Through the Rok setter this stores 2009 in rok and makes Where equal to "rok =
                // 2009".
                Rok = 2009;
            }
        }






        /// <summary>
        /// Backing value for Rok; it holds the year last set.
        /// </summary>
        private int rok;


        /// <summary>
        /// Rok
        /// </summary>
        public int Rok { get { return rok; } set { Where = "rok = " + value; rok = value; } }








    }















    /// <summary>
    /// Inherits the whole configuration above and adds one extra parameter.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyOdvetvoveTrideniWPF_5U")]
    public class CiselnikKodyOdvetvoveTrideniWPF_5U : CiselnikKodyOdvetvoveTrideniWPF
    {
        /// <summary>
        /// AdjustControls
        /// </summary>
        protected override void AdjustControls()
        {
            // Runs first so that the parent's display mode, icons and year filter are in place
            // before the extra parameter is added.
            base.AdjustControls();

            // Creates the table when no parameters exist yet, so the Add below has a target.
            if (AdditionalParms == null) AdditionalParms = new Hashtable();
            // Hashtable.Add throws when the key uroven is already present, so this expects to run
            // once per instance.
            AdditionalParms.Add("uroven", 5);

        }



    }



}
