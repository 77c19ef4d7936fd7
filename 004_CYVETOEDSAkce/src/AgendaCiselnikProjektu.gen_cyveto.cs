/*
 * Defines the grid agenda that lists project records, loaded through the stored procedure named by
 * ProceduraProNacteni. GetColumnMapping supplies grid captions keyed by column name, and
 * SetSQLColumnMapping binds each of those keys to an HL-aliased SQL column, so both lists share
 * their keys. Rows open in frmCiselnikProjektu, and new records start as cProjekt for the current
 * session. GetMenu builds the menu and assigns the two item fields, whose click handlers are empty
 * virtual methods here; AgendaCiselnikProjektu overrides both handlers and also replaces both
 * column lists without calling these versions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky.EDS;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.XAMLControls.Agendy;

#pragma warning disable 0169
#pragma warning disable 1591

namespace CYVETO.EDS.Akce {
	
	// generátor/agenda.gridInHTML.AgendaCiselnikProjektu.gen_cyveto.cs(159): AgendaCiselnikProjektu_gen
	public class AgendaCiselnikProjektuGen : AgendaGrid, IUniqueColumns {

		/// <summary>
		/// Created and wired in GetMenu; null until the framework calls it.
		/// </summary>
		protected AvItem menuItemZalozitBilanceAkciProNovyRok;
		protected AvItem menuItemTiskHistorie;

		public AgendaCiselnikProjektuGen(IDefiniceAgendy agenda) : base(agenda) {}
		public AgendaCiselnikProjektuGen(NoInitializeEnum ee) : base(ee) { }
		public AgendaCiselnikProjektuGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou) : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) {}

    /// <summary>
    /// Name of the stored procedure that feeds the grid rows.
    /// </summary>
    public override string ProceduraProNacteni { 
        get { return 
        // default.t5(4219): / Return
        // generátor/Att.CYVETO.CYVETOFramework.AgendaGrid.gen_cyveto.cs(917):         get_Return
        "_eProjektAgendaCiselnikProjektu"
        ; } }

// default.t5(2649):  // Definice Pole sloupces pro grid překlady sql na viditelné názvy sloupců grids
		      protected override Dictionary<string, string> GetColumnMapping()
		      {
		      
   // default.t5(3219):  / Zde vracíme definici, kterou musí použít Metody: "SetSQLColumnMapping" a "SetFilterTypeMapping"
		          return new Dictionary<string, string>() {
   						
				{"cisloZadosti", "Číslo žádosti"}
				,{"cisloEDS", "Ident. č. EDS"}
				,{"strukturalniFond", "Ident. č. EIS"}
				,{"rok", "Rok"}
				,{"priorita", "Priorita správce titulu"}
				,{"prioritaII", "Priorita správce titulu II"}
				,{"nazev", "Název"}
				,{"ulice", "Ulice"}
				,{"cisloEvidencni", "č.e."}
				,{"cisloPopisne", "č.p."}
				,{"cisloOrientacni", "č.o."}
				,{"obec", "Obec"}
				,{"dorucovaciPosta", "Doručovací pošta"}
				,{"linie", "Liniová stavba"}
				,{"psc", "PSČ / Postcode"}
				,{"formaDotace", "Forma poskytnutí dotace"}
				,{"datumVypracovani", "Vypracováno"}
				,{"datumZapisu", "Poslední změna"}
				,{"vypracoval", "Do aplikace založil"}
				,{"vstupNaZaklade", "Na základě"}
				,{"individualni", "Dotace"}
				,{"vychoziRokIndikatoru", "Výchozí rok indikátoru"}
				,{"cilovyRokIndikatoru", "Cílový rok indikátoru"}
				,{"kurzPrijeti", "Kurz"}
				,{"deMinimis", "De minimis"}
				
       }
		          ;
		          
		}
		      
// default.t5(9079):  // Metoda gridu pro první nastavení překladače aliasu sql a zobrazovaných sloupců v gridu
		      protected override void SetSQLColumnMapping()
		      {
				// Each call pairs a grid key from GetColumnMapping with its SQL expression; for
				// example the key rok, shown with the caption Rok, reads HL.rok. The calls follow
				// the same order as the caption dictionary.
				base.SetSQLColumnMappingGrid("cisloZadosti", "HL.cisloZadosti");
				base.SetSQLColumnMappingGrid("cisloEDS", "HL.cisloEDS");
				base.SetSQLColumnMappingGrid("strukturalniFond", "HL.strukturalniFond");
				base.SetSQLColumnMappingGrid("rok", "HL.rok");
				base.SetSQLColumnMappingGrid("priorita", "HL.priorita");
				base.SetSQLColumnMappingGrid("prioritaII", "HL.prioritaII");
				base.SetSQLColumnMappingGrid("nazev", "HL.nazev");
				base.SetSQLColumnMappingGrid("ulice", "HL.ulice");
				base.SetSQLColumnMappingGrid("cisloEvidencni", "HL.cisloEvidencni");
				base.SetSQLColumnMappingGrid("cisloPopisne", "HL.cisloPopisne");
				base.SetSQLColumnMappingGrid("cisloOrientacni", "HL.cisloOrientacni");
				base.SetSQLColumnMappingGrid("obec", "HL.obec");
				base.SetSQLColumnMappingGrid("dorucovaciPosta", "HL.dorucovaciPosta");
				base.SetSQLColumnMappingGrid("linie", "HL.linie");
				base.SetSQLColumnMappingGrid("psc", "HL.psc");
				base.SetSQLColumnMappingGrid("formaDotace", "HL.formaDotace");
				base.SetSQLColumnMappingGrid("datumVypracovani", "HL.datumVypracovani");
				base.SetSQLColumnMappingGrid("datumZapisu", "HL.datumZapisu");
				base.SetSQLColumnMappingGrid("vypracoval", "HL.vypracoval");
				base.SetSQLColumnMappingGrid("vstupNaZaklade", "HL.vstupNaZaklade");
				base.SetSQLColumnMappingGrid("individualni", "HL.individualni");
				base.SetSQLColumnMappingGrid("vychoziRokIndikatoru", "HL.vychoziRokIndikatoru");
				base.SetSQLColumnMappingGrid("cilovyRokIndikatoru", "HL.cilovyRokIndikatoru");
				base.SetSQLColumnMappingGrid("kurzPrijeti", "HL.kurzPrijeti");
				base.SetSQLColumnMappingGrid("deMinimis", "HL.deMinimis");
		      }

// default.t5(3634):  initializace spřazených objektů

    public override Type GetTypeOfEditForm() {
        // Type of the form the framework opens to edit a row.
        return typeof (frmCiselnikProjektu); }

    public override SmallBaseObject GetBusinessObject()
    {
        // A fresh project business object bound to the current session ID.
        return new cProjekt(Session.Current.ID);
    }

		      protected override CYVETOObecneMenu GetMenu()
		      {
		          // The array passed to SetItems below lists both custom items together with the
		          // menu's own print and refresh items, in the order given there.
		          CYVETOObecneMenu menu = new CYVETOObecneMenu(this, (Type)null, (SmallBaseObject)null);
		          menu.AutomatickyVyplnPolozky();

		          menuItemZalozitBilanceAkciProNovyRok = new AvItem(MenuItemType.Normal, menu);
		          menuItemZalozitBilanceAkciProNovyRok.ID = "menuItemZalozitBilanceAkciProNovyRok";
		          menuItemZalozitBilanceAkciProNovyRok.Label = "&Založit bilance akcí pro nový rok";
		          menuItemZalozitBilanceAkciProNovyRok.Description = "";
		          // Permission key for this item; the history-print item below is given none.
		          menuItemZalozitBilanceAkciProNovyRok.Pravo = "isp_eProjekt_ZalozitBilanceAkciProNovyRok";
		          // Bound to a virtual handler that does nothing here; AgendaCiselnikProjektu
		          // overrides it to create report MA12 behind a waiting window.
		          menuItemZalozitBilanceAkciProNovyRok.Action += new CancelEventHandler(menuItemZalozitBilanceAkciProNovyRok_OnItemClick);

		          menuItemTiskHistorie = new AvItem(MenuItemType.Normal, menu);
		          menuItemTiskHistorie.ID = "menuItemTiskHistorie";
		          menuItemTiskHistorie.Label = "Tisk &historie";
		          menuItemTiskHistorie.Description = "";
		          // AgendaCiselnikProjektu overrides this handler to print the history of the
		          // current row, and it does nothing when no row is selected.
		          menuItemTiskHistorie.Action += new CancelEventHandler(menuItemTiskHistorie_OnItemClick);

		          menu.SetItems(new AvSeznamMenu.Item[] {
		              menuItemZalozitBilanceAkciProNovyRok,
		              menu.ItemPrint,
		              menuItemTiskHistorie,
		              menu.ItemRefresh,
		              menu.ItemRefreshCriteria });
		          return menu;
		      }

		      public override string SQLObjectNameProHistorii
		      {
		          // History object name; the history-print override in AgendaCiselnikProjektu
		          // passes the same literal together with GetUniqueColumns.
		          get { return "isp_eProjekt"; }
		      }

		      public string GetUniqueColumns()
		      {
		          // Single column returned for IUniqueColumns; the history print receives this
		          // string as it is.
		          return "nazev";
		      }

    /// <summary>
    /// Empty here, so the menu item has no effect unless a subclass override supplies the action.
    /// </summary>
    protected virtual void menuItemZalozitBilanceAkciProNovyRok_OnItemClick(object sender, CancelEventArgs e){
    }

    protected virtual void menuItemTiskHistorie_OnItemClick(object sender, CancelEventArgs e){
    }
	}
}

#pragma warning restore 0169
#pragma warning restore 1591
