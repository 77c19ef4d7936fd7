/*
 * Defines a tree-displayed selection control and two variants, each fixed to one form code. The
 * generated base declares key, display and detail columns, two extra popup columns, a parent-id
 * column, a cache identifier and the source. In AdjustControls, CiselnikKodyRadkuWPF adds
 * tree-in-grid display, the tree-text, icon and selectable columns, and four icons. Its string
 * constructor limits rows by kodFormulare through Where, and CiselnikKodyRadkuR150WPF and
 * CiselnikKodyRadkuR160WPF just pass their codes to that constructor.
 */
using System;
using System.Drawing.Design;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using System.Windows.Controls;
using System.Windows;

namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikKodyRadkuWPFGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikKodyRadkuWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikKodyRadkuWPFGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayWidth = 70;
            DisplayField = "kodRadku";
            AddPopupColumn("kodRadku", "Kód", 50);

            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 500);
            // charakter and sr appear only as popup columns, not as display or detail fields.
            AddPopupColumn("charakter", "Charakter", 40);
            AddPopupColumn("sr", "SVSR", 40);

            IDParentTreeView = "eKodyRadku_ID";
            IDProCache = "_eKodyRadku";

            Init("_eKodyRadkuDD");
        }



    }

    /// <summary>
    /// Unlike the sibling tree controls, this AdjustControls sets no SqlTablePrefix and no year
    /// filter.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyRadkuWPF")]
    public class CiselnikKodyRadkuWPF : CiselnikKodyRadkuWPFGen
    {
        /// <summary>
        /// Konstruktor pro potomky
        /// </summary>
        public CiselnikKodyRadkuWPF() { }

        /// <summary>
        /// Konstruktor pro potomky. S explicitním kódem formuláře
        /// </summary>
        public CiselnikKodyRadkuWPF(string kodFormulare) 
        {
            // Runs after the base constructors. The code is quoted as an SQL literal with each
            // apostrophe doubled, and null is treated as empty. For example, R150 gives "
            // kodFormulare = 'R150'", A'B gives " kodFormulare = 'A''B'", and null gives "
            // kodFormulare = ''".
            Where = " kodFormulare = '" + (kodFormulare ?? string.Empty).Replace("'", "''") +"'";            
        }




        /// <summary>
        /// AdjustControls
        /// </summary>
        protected override void AdjustControls()
        {
            base.AdjustControls();

            ZpusobZobrazeni = ZpusobZobrazeniEnum.StrukturaVTabulceStrom;

            DisplayFieldTreeView = "proStrom";

            ImageIndexField = "ikona"; 

            ColumnIsSelectedAllowed = "vybratelny";

            // Width is 500, narrower than the 600 used by the other tree controls.
            this.Width = 500.0;

            // Icon keys are the strings 0 to 3.
            AddImage("0", @"\Images\EDS\EDS_Vydaje.ico");
            AddImage("1", @"\Images\EDS\EDS_Vydaje_Bloky.ico");
            AddImage("2", @"\Images\EDS\EDS_Vydaje_Okruhy.ico");
            AddImage("3", @"\Images\EDS\EDS_Vydaje_Mnozina.ico");



        }


    }




    /// <summary>
    /// Řádek z kódů formuláře R150
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyRadkuR150WPF")]
    public class CiselnikKodyRadkuR150WPF : CiselnikKodyRadkuWPF
    {
        /// <summary>
        /// Konstruktor pro potomky
        /// </summary>
        public CiselnikKodyRadkuR150WPF()
            : base("R150")
        {  }


    }


    /// <summary>
    /// Řádek z kódů formuláře R160
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyRadkuR160WPF")]
    public class CiselnikKodyRadkuR160WPF : CiselnikKodyRadkuWPF
    {
        /// <summary>
        /// Konstruktor pro potomky
        /// </summary>
        public CiselnikKodyRadkuR160WPF()
            : base("R160")
        { }


    }
}
