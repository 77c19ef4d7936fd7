using System.Collections.Generic;
using System.ComponentModel;
using CYVETO.EDS.Ciselniky;
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky.EDS;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.WinControls.Interfaces;

#pragma warning disable 0169
#pragma warning disable 1591

namespace CYVETO.EDS.Akce {
	/// <summary>
	/// Project code list agenda. It replaces the generated columns with a smaller set that joins
	/// chapter, function and project-type code lists.
	/// </summary>
	public class AgendaCiselnikProjektu : AgendaCiselnikProjektuGen {

		public AgendaCiselnikProjektu(IDefiniceAgendy agenda) : base(agenda) {}
		public AgendaCiselnikProjektu(NoInitializeEnum ee) : base(ee) { }
	
// default.t5(2649):  // Definice Pole sloupces pro grid překlady sql na viditelné názvy sloupců grids
		      protected override Dictionary<string, string> GetColumnMapping()
		      {
		          // This replaces the generated mapping entirely, so only these six columns
		          // appear. Every key must also be mapped in SetSQLColumnMapping.
		          return new Dictionary<string, string>() {
				{"cisloEDS", "Akce"}
				,{"nazev", "Akce název"}
				,{"kodKapitola", "Kapitola"}
				,{"kod", "Typ výdaje"}
				,{"kodTypProjektu", "Typ akce"}
				,{"statniRozpocet", "Financování"}
       }
		          ;
		      }

// default.t5(9079):  // Metoda gridu pro první nastavení překladače aliasu sql a zobrazovaných sloupců v gridu
		      protected override void SetSQLColumnMapping()
		      {
		           SetSQLColumnMappingGrid(
			
			"cisloEDS"
		      
			, "HL.cisloEDS"
		      
		      );
		      
		           // default.t5(4376): Zde máme další sloupec
		           SetSQLColumnMappingGrid(
			
			"nazev"
		      
			, "HL.nazev"
		      
		      );
		    
		           // default.t5(4368): Zde máme další sloupec
		           SetSQLColumnMappingGrid(
			
			"kodKapitola"
		      
			, "KK.kodKapitola"
		      
		      );
		    
		           // default.t5(4368): Zde máme další sloupec
		           SetSQLColumnMappingGrid(
			
			"kod"
		      
			, "KFS.kod"
		      
		      );
		    
		           // default.t5(4368): Zde máme další sloupec
		           SetSQLColumnMappingGrid(
			
			"kodTypProjektu"
		      
			, "KTP.kodTypProjektu"
		      
		      );
		    
		           // default.t5(4368): Zde máme další sloupec
		           SetSQLColumnMappingGrid(
			
			"statniRozpocet"
		      
			, "KTP.statniRozpocet"
		      
		      );
		    
		      }
		      
// default.t5(3008):  grid filter  // !
		      protected override void SetFilterTypeMapping()
		      {
		         
   // default.t5(5151):  setColumnMapping - // Zde zapisujeme a namapováváme na způsobem  , alias tabulka        COLUMN--> Forma SQL source--
		          SetFilterTypeMappingGrid("kodKapitola", typeof(CiselnikKodyKa));
		          // default.t5(7319): / Alias,  ColumnCisl nebo guid        Column
		          
		          GridProZobrazeniDat.SetFilterColumnMapping("kodKapitola", "kodKapitola");
		          // Each filterable column gets a code-list type for picking values, and a filter
		          // column with the same name.
		          SetFilterTypeMappingGrid("kod", typeof(CiselnikKodyFunkceStatuTree));
		          // default.t5(7319): / Alias,  ColumnCisl nebo guid        Column
		          
		          GridProZobrazeniDat.SetFilterColumnMapping("kod", "kod");
		          // CiselnikKodyTypuProjektu is a WPF lookup: under Mono a method naming it does not compile
		          if (CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.WPF)
		              setFilterTypeMappingWpf();
		          // default.t5(7319): / Alias,  ColumnCisl nebo guid        Column
		          
		          GridProZobrazeniDat.SetFilterColumnMapping("kodTypProjektu", "kodTypProjektu");
		          
		      }

		      private void setFilterTypeMappingWpf()
		      {
		          SetFilterTypeMappingGrid("kodTypProjektu", typeof(CiselnikKodyTypuProjektu));
		      }

    /// <summary>
    /// The wait window is always taken down in finally, even if creating the report throws.
    /// </summary>
    protected override void menuItemZalozitBilanceAkciProNovyRok_OnItemClick(object sender, CancelEventArgs e){ 
    string NahoziOkno =  CYVETOAplication.CekaciOkno.NahodOkno("Probíhá vytvoření zprávy M.A.1.2");
try {  // default.t5(7521):  1   
    // The report code and the current session are passed. The third argument is null here.
    SpolecneZmeny.GetIAEUtils(Session.Current.ID).VytvoritZpravyKod(Session.Current.ID, "MA12", null);
  } finally {
    CYVETOAplication.CekaciOkno.ShodOkno(NahoziOkno);
}
        }

    protected override void menuItemTiskHistorie_OnItemClick(object sender, CancelEventArgs e){
        // With no row selected, printing is skipped without any message.
        if ( gridProZobrazeniDat.CurrentDataRow != null) { 
    string NahoziOkno =  CYVETOAplication.CekaciOkno.NahodOkno("Probíhá tisk...");
try {  // default.t5(7521):  1   
    
		      // Prints history for the isp_eProjekt object, using the selected row's history ID
		      // and the unique column "nazev".
		      CYVETOAplication.ShowReport.TiskHistorie( this,"cHistoryShow","isp_eProjekt", GetUniqueColumns(),
                           ( gridProZobrazeniDat.CurrentDataRow[IDProHistorii].ToString())
			    , null);
  } finally {
    CYVETOAplication.CekaciOkno.ShodOkno(NahoziOkno);
}
    } }
	}
}

#pragma warning restore 0169
#pragma warning restore 1591
