/*
 * Builds a tree-view lookup over the _eKodyCinnostAgenda source. The Gen class sets the key,
 * display, detail and popup columns, the eKodyKapitola_id parent column and the cache id.
 * CiselnikKodyCinnostWPF shows the rows as a tree with icons and can restrict them to one
 * eKodyKapitola_id. The _4U subclass narrows both its SQL Where condition and the string returned
 * by VratRowFilter to urovenHierarchie 4. Every override calls its base first.
 */
using System;
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.SpolCiselniky;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    public class CiselnikKodyCinnostWPFGen : CYVETOCiselnik
    {
        public CiselnikKodyCinnostWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : 
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikKodyCinnostWPFGen() : 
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
            // Unlike CiselnikKodyFunkceStatuWPFGen, the parent column here is eKodyKapitola_id,
            // the same column that PouzeProKapitolu filters on.
            this.IDParentTreeView = "eKodyKapitola_id"; 
            this.IDProCache = "_eKodyCinnost";
            this.Init("_eKodyCinnostAgenda");
        }
    }

    /// <summary>
    /// Implementace třídy CiselnikKodyCinnostWPF použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyCinnostWPF")]
    public class CiselnikKodyCinnostWPF : CiselnikKodyCinnostWPFGen
    {
        /// <summary>
        /// Vynuceni konkretni kapitoly
        /// </summary>
        /// <param name="eKodyKapitola_id"></param>
        public void PouzeProKapitolu(string eKodyKapitola_id)
        {
            // Null becomes an empty string and single quotes are doubled, so 12'3 yields
            // [eKodyKapitola_id] = '12''3'. Any earlier Where, including the one _4U sets, is
            // replaced.
            this.Where = string.Format("[eKodyKapitola_id] = '{0}'", (eKodyKapitola_id ?? "").Replace("'", "''"));
            // The reload follows the Where assignment, so it uses the new condition.
            this.NactiRucneData();
        }

        protected override void AdjustControls()
        { 
            base.AdjustControls();
            this.ZpusobZobrazeni = CYVETOCiselnik.ZpusobZobrazeniEnum.TreeView;            
            this.DisplayFieldTreeView = "treeViewText";
            // Here the image key comes from the uroven column, not from ikona as in the other tree
            // lookups of this namespace.
            this.ImageIndexField = "uroven";            
            // Registers 28 keys, 0 to 27, and keys 14 to 27 repeat 0 to 13 with _d files. Several
            // keys share a file: 5 and 6, 11 to 13, and their _d counterparts 19 and 20, and 25 to
            // 27.
            this.AddImage("0", @"\Images\EDS\EDS_Vydaje.ico");
            this.AddImage("1", @"\Images\EDS\EDS_Vydaje_Bloky.ico");
            this.AddImage("2", @"\Images\EDS\EDS_Vydaje_Okruhy.ico");
            this.AddImage("3", @"\Images\EDS\EDS_Vydaje_Mnozina.ico");
            this.AddImage("4", @"\Images\EDS\EDS_Vydaje_Podmonozina.ico");
            this.AddImage("5", @"\Images\EDS\EDS_Vydaje_Prvek.ico");
            this.AddImage("6", @"\Images\EDS\EDS_Vydaje_Prvek.ico");
            this.AddImage("7", @"\Images\EDS\EDS_Prijmy.ico");
            this.AddImage("8", @"\Images\EDS\EDS_Prijmy_Bloky.ico");
            this.AddImage("9", @"\Images\EDS\EDS_Prijmy_Okruhy.ico");
            this.AddImage("10", @"\Images\EDS\EDS_Prijmy_Mnozina.ico");
            this.AddImage("11", @"\Images\EDS\EDS_Prijmy_Prvek.ico");
            this.AddImage("12", @"\Images\EDS\EDS_Prijmy_Prvek.ico");
            this.AddImage("13", @"\Images\EDS\EDS_Prijmy_Prvek.ico");
            this.AddImage("14", @"\Images\EDS\EDS_Vydaje_d.ico");
            this.AddImage("15", @"\Images\EDS\EDS_Vydaje_Bloky_d.ico");
            this.AddImage("16", @"\Images\EDS\EDS_Vydaje_Okruhy_d.ico");
            this.AddImage("17", @"\Images\EDS\EDS_Vydaje_Mnozina_d.ico");
            this.AddImage("18", @"\Images\EDS\EDS_Vydaje_Podmonozina_d.ico");
            this.AddImage("19", @"\Images\EDS\EDS_Vydaje_Prvek_d.ico");
            this.AddImage("20", @"\Images\EDS\EDS_Vydaje_Prvek_d.ico");
            this.AddImage("21", @"\Images\EDS\EDS_Prijmy_d.ico");
            this.AddImage("22", @"\Images\EDS\EDS_Prijmy_Bloky_d.ico");
            this.AddImage("23", @"\Images\EDS\EDS_Prijmy_Okruhy_d.ico");
            this.AddImage("24", @"\Images\EDS\EDS_Prijmy_Mnozina_d.ico");
            this.AddImage("25", @"\Images\EDS\EDS_Prijmy_Prvek_d.ico");
            this.AddImage("26", @"\Images\EDS\EDS_Prijmy_Prvek_d.ico");
            this.AddImage("27", @"\Images\EDS\EDS_Prijmy_Prvek_d.ico");

            
        }

        public CiselnikKodyCinnostWPF()
        {
        }
    }
        /// <summary>
    /// Implementace třídy CiselnikKodyCinnostWPF použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyCinnostWPF_4U")]
    public class CiselnikKodyCinnostWPF_4U : CiselnikKodyCinnostWPF
    {
        protected override void AdjustControls()
        {
            base.AdjustControls();

            // Assigned after base.AdjustControls, replacing any earlier Where. It keeps rows with
            // HL.urovenHierarchie 4 for which dbo.fnc_ValidOdDo returns 1 for platnostOd,
            // platnostDo and getdate(). A later PouzeProKapitolu call would replace it.
            Where = " HL.urovenHierarchie=4 and dbo.fnc_ValidOdDo(HL.platnostOd, HL.platnostDo, getdate())=1 ";
        }

        /// <summary>
        /// Filtr pro nacitani ciselniku
        /// </summary>
        /// <returns></returns>
        public override string VratRowFilter()
        {
            // Starts from the base filter and appends the level condition. A base of a=1 gives a=1
            // and urovenHierarchie=4, while an empty or whitespace base gives only
            // urovenHierarchie=4, with the spaces the code adds.
            string rowFilter = base.VratRowFilter();

            // Whitespace counts as empty, so only a real condition gets the and joiner.
            if (!String.IsNullOrWhiteSpace(rowFilter))
            {
                rowFilter += " and ";
            }
            rowFilter += " urovenHierarchie=4 ";

            return rowFilter;
        }

        public CiselnikKodyCinnostWPF_4U()
        {
        }
    }

   
}
