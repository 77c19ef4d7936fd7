/*
 * Generated grid agenda for project attachments, filled by the stored procedure named in
 * ProceduraProNacteni. GetColumnMapping gives the ten grid captions, and SetSQLColumnMapping binds
 * each same key to its HL-aliased SQL column. Rows are edited in frmPriloha, and new records start
 * as cPriloha for the current session. The parent project id is held in EProjekt_id, which the
 * AgendaPriloha constructor fills.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;

#pragma warning disable 0169
#pragma warning disable 1591

namespace CYVETO.EDS.Akce {
	
	// generátor/agenda.gridInHTML.AgendaPriloha.gen_cyveto.cs(156): AgendaPriloha_gen
	public class AgendaPrilohaGen : AgendaGrid {
	
		/// <summary>
		/// Guid of the owning project; it stays unset when the agenda is built through the first
		/// two constructors.
		/// </summary>
		private DBGuid eProjekt_id;
		public AgendaPrilohaGen(IDefiniceAgendy agenda) : base(agenda) {}
		public AgendaPrilohaGen(NoInitializeEnum ee) : base(ee) { }
		/// <summary>
		/// Does not read addp itself; AgendaPriloha's constructor copies eProjekt_id from it.
		/// </summary>
		public AgendaPrilohaGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou) : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) {}

    public override string ProceduraProNacteni { 
        get { return 
        // default.t5(4219): / Return
        // generátor/Att.CYVETO.CYVETOFramework.AgendaGrid.gen_cyveto.cs(917):         get_Return
        "_ePrilohaAgenda"
        ; } }

    /// <summary>
    /// Plain wrapper around eProjekt_id, with no conversion or checks.
    /// </summary>
    public DBGuid EProjekt_id { 
        get { return eProjekt_id; } 
        set { eProjekt_id = value; } }

// default.t5(2649):  // Definice Pole sloupces pro grid překlady sql na viditelné názvy sloupců grids
		      protected override Dictionary<string, string> GetColumnMapping()
		      {
		      
   // default.t5(3219):  / Zde vracíme definici, kterou musí použít Metody: "SetSQLColumnMapping" a "SetFilterTypeMapping"
		          return new Dictionary<string, string>() {
   						
				{"cisloPriloha", "Pořadové číslo přílohy"}
				,{"nazevSouboru", "Název souboru"}
				,{"popisDokumentu", "Předmět souboru"}
				,{"anotaceDokumentu", "Anotace"}
				,{"datumZverejneniPrilohy", "Datum zveřejnění"}
				,{"datumPodpisu", "Datum podpisu"}
				,{"datumUcinnosti", "Datum účinnosti"}
				,{"datumUkonceniPlatnosti", "Ukončení platnosti"}
				,{"exportovano", "Datum exportu"}
				,{"odkaz", "Odkaz na dokument"}
				
       }
		          ;
		          
		}
		      
// default.t5(9079):  // Metoda gridu pro první nastavení překladače aliasu sql a zobrazovaných sloupců v gridu
		      protected override void SetSQLColumnMapping()
		      {
		             
   // default.t5(5805):  //Grid mapping z polí preložek
				base.SetSQLColumnMappingGrid(
				
					"nazevSouboru"
				
					, "HL.nazevSouboru"
				
				);
				
		      // The mapping order differs from the caption order, with nazevSouboru first, but
		      // each of the ten keys appears once in both lists.
		      SetSQLColumnMappingGrid(
			
			"cisloPriloha"
		      
			, "HL.cisloPriloha"
		      
		      );
		    
		           SetSQLColumnMappingGrid(
			
			"popisDokumentu"
		      
			, "HL.popisDokumentu"
		      
		      );
		    
		           SetSQLColumnMappingGrid(
			
			"anotaceDokumentu"
		      
			, "HL.anotaceDokumentu"
		      
		      );
		    
		           SetSQLColumnMappingGrid(
			
			"datumZverejneniPrilohy"
		      
			, "HL.datumZverejneniPrilohy"
		      
		      );
		    
		           SetSQLColumnMappingGrid(
			
			"datumPodpisu"
		      
			, "HL.datumPodpisu"
		      
		      );
		    
		           SetSQLColumnMappingGrid(
			
			"datumUcinnosti"
		      
			, "HL.datumUcinnosti"
		      
		      );
		    
		           SetSQLColumnMappingGrid(
			
			"datumUkonceniPlatnosti"
		      
			, "HL.datumUkonceniPlatnosti"
		      
		      );
		    
		           SetSQLColumnMappingGrid(
			
			"odkaz"
		      
			, "HL.odkaz"
		      
		      );
		    
		           // exportovano is the column that AgendaPriloha lists in LongDateTimeColumns.
		           SetSQLColumnMappingGrid(
			
			"exportovano"
		      
			, "HL.exportovano"
		      
		      );
		    
		      }
		      
// default.t5(3634):  initializace spřazených objektů

    public override Type GetTypeOfEditForm() {
        // Form type opened to edit an attachment row.
        return typeof (frmPriloha); }

    public override SmallBaseObject GetBusinessObject()
    {
        // New attachment object tied to the current session ID.
        return new cPriloha(Session.Current.ID);
    }

		      public override string SQLObjectNameProHistorii
		      {
		          // History object name for attachments.
		          get { return "isp_ePriloha"; }
		      }
	}
}

#pragma warning restore 0169
#pragma warning restore 1591
