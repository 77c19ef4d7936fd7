/*
 * Builds a tree-view lookup over the _eKodyFunkceStatuDD source in three layers. The Gen class
 * sets the key, display, detail, popup columns, parent column and cache id in InitializeFromMDA.
 * CiselnikKodyFunkceStatuWPF switches to a tree in AdjustControls, registers icons and can narrow
 * the rows to one eKodyKapitola_id through PouzeProKapitolu. The _1U, _2U and _3U subclasses run
 * that setup and then add urovenHierarchie 1, 2 or 3 to AdditionalParms. Each override calls its
 * base first, so later layers build on earlier settings and may overwrite them.
 */
using System;
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.SpolCiselniky;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikKodyFunkceStatuWPFGen : CYVETOCiselnik
    {
        public CiselnikKodyFunkceStatuWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : 
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikKodyFunkceStatuWPFGen() : 
            base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 80;
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 80);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 300);
            this.AddPopupColumn("charakter", "Charakter", 30);
            this.AddPopupColumn("druh", "Druh", 80);
            // This is the parent column for the tree display that the derived class turns on in
            // AdjustControls.
            this.IDParentTreeView = "eKodyFunkceStatu_id"; 
            this.IDProCache = "_eKodyFunkceStatu";
            this.Init("_eKodyFunkceStatuDD");
        }
    }

    /// <summary>
    /// Implementace třídy CiselnikKodyFunkceStatuWPF použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyFunkceStatuWPF")]
    public class CiselnikKodyFunkceStatuWPF : CiselnikKodyFunkceStatuWPFGen
    {
        /// <summary>
        /// Vynuceni konkretni kapitoly
        /// </summary>
        /// <param name="eKodyKapitola_id"></param>
        public void PouzeProKapitolu(string eKodyKapitola_id)
        {
            // Null becomes an empty string and each single quote is doubled before the value is
            // placed between quotes; for example A'1 gives [eKodyKapitola_id] = 'A''1'. The
            // assignment replaces any earlier Where.
            this.Where = string.Format("[eKodyKapitola_id] = '{0}'", (eKodyKapitola_id ?? "").Replace("'", "''"));
            // Called after Where is assigned, so the reload runs with the new condition.
            this.NactiRucneData();
        }

        protected override void AdjustControls()
        { 
            // Base settings come first, and the lines below then override width, display mode and
            // related fields.
            base.AdjustControls();
            this.SqlTablePrefix = "FS";
            // TreeView mode uses doStromu as node text and takes the image key from the ikona
            // column. It names vybratelny as the column that controls whether a row may be
            // selected.
            this.ZpusobZobrazeni = CYVETOCiselnik.ZpusobZobrazeniEnum.TreeView;            
            this.DisplayFieldTreeView = "doStromu";
            this.ImageIndexField = "ikona";
            this.ColumnIsSelectedAllowed = "vybratelny";
            this.Width = 500;
            // Registers 28 images under the string keys 0 to 27. Keys 0 to 13 use the plain icon
            // files, and keys 14 to 27 use the _d variants of the same files in the same order.
            this.AddImage("0", @"\Images\EDS\EDS_Vydaje.ico");
            this.AddImage("1", @"\Images\EDS\EDS_Vydaje_1.ico");
            this.AddImage("2", @"\Images\EDS\EDS_Vydaje_2.ico");
            this.AddImage("3", @"\Images\EDS\EDS_Vydaje_3.ico");
            this.AddImage("4", @"\Images\EDS\EDS_Vydaje_4.ico");
            this.AddImage("5", @"\Images\EDS\EDS_Vydaje_5.ico");
            this.AddImage("6", @"\Images\EDS\EDS_Vydaje_6.ico");
            this.AddImage("7", @"\Images\EDS\EDS_Prijmy.ico");
            this.AddImage("8", @"\Images\EDS\EDS_Prijmy_1.ico");
            this.AddImage("9", @"\Images\EDS\EDS_Prijmy_2.ico");
            this.AddImage("10", @"\Images\EDS\EDS_Prijmy_3.ico");
            this.AddImage("11", @"\Images\EDS\EDS_Prijmy_4.ico");
            this.AddImage("12", @"\Images\EDS\EDS_Prijmy_5.ico");
            this.AddImage("13", @"\Images\EDS\EDS_Prijmy_6.ico");
            this.AddImage("14", @"\Images\EDS\EDS_Vydaje_d.ico");
            this.AddImage("15", @"\Images\EDS\EDS_Vydaje_1_d.ico");
            this.AddImage("16", @"\Images\EDS\EDS_Vydaje_2_d.ico");
            this.AddImage("17", @"\Images\EDS\EDS_Vydaje_3_d.ico");
            this.AddImage("18", @"\Images\EDS\EDS_Vydaje_4_d.ico");
            this.AddImage("19", @"\Images\EDS\EDS_Vydaje_5_d.ico");
            this.AddImage("20", @"\Images\EDS\EDS_Vydaje_6_d.ico");
            this.AddImage("21", @"\Images\EDS\EDS_Prijmy_d.ico");
            this.AddImage("22", @"\Images\EDS\EDS_Prijmy_1_d.ico");
            this.AddImage("23", @"\Images\EDS\EDS_Prijmy_2_d.ico");
            this.AddImage("24", @"\Images\EDS\EDS_Prijmy_3_d.ico");
            this.AddImage("25", @"\Images\EDS\EDS_Prijmy_4_d.ico");
            this.AddImage("26", @"\Images\EDS\EDS_Prijmy_5_d.ico");
            this.AddImage("27", @"\Images\EDS\EDS_Prijmy_6_d.ico");
        }

        /// <summary>
        /// Only a parameterless constructor is declared, so the Gen class's three-string
        /// constructor can't be reached through this class.
        /// </summary>
        public CiselnikKodyFunkceStatuWPF()
        {
        }
    }
            /// <summary>
    /// Implementace třídy CiselnikKodyFunkceStatuWPF použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyFunkceStatuWPF_1U")]
    public class CiselnikKodyFunkceStatuWPF_1U : CiselnikKodyFunkceStatuWPF
    {
        protected override void AdjustControls()
        {
            // base.AdjustControls runs first, so the tree setup is complete before the extra
            // parameter is added.
            base.AdjustControls();

            // Creates the table only when the base left it null, which keeps any entries already
            // in it.
            if (this.AdditionalParms == null)
                this.AdditionalParms = new System.Collections.Hashtable();
            // Hashtable.Add throws ArgumentException if urovenHierarchie is already a key, so this
            // must run only once per table.
            this.AdditionalParms.Add("urovenHierarchie", 1);
        }

        public CiselnikKodyFunkceStatuWPF_1U()
        {
        }
    }
        /// <summary>
    /// Implementace třídy CiselnikKodyFunkceStatuWPF použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyFunkceStatuWPF_2U")]
    public class CiselnikKodyFunkceStatuWPF_2U : CiselnikKodyFunkceStatuWPF
    {
        protected override void AdjustControls()
        {
            base.AdjustControls();

            if (this.AdditionalParms == null)
                this.AdditionalParms = new System.Collections.Hashtable();
            // Same as the _1U variant, but with level value 2.
            this.AdditionalParms.Add("urovenHierarchie", 2);
        }

        public CiselnikKodyFunkceStatuWPF_2U()
        {
        }
    }
        /// <summary>
    /// Implementace třídy CiselnikKodyFunkceStatuWPF použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyFunkceStatuWPF_3U")]
    public class CiselnikKodyFunkceStatuWPF_3U : CiselnikKodyFunkceStatuWPF
    {
        protected override void AdjustControls()
        {
            base.AdjustControls(); 

            if (this.AdditionalParms == null)
                this.AdditionalParms = new System.Collections.Hashtable();

            // Level value 3; the same one-time Add rule applies.
            this.AdditionalParms.Add("urovenHierarchie", 3);            
        }

        public CiselnikKodyFunkceStatuWPF_3U()
        {
        }
    }
}
