/*
 * Attachment agenda for one project: the constructor taken under a parent agenda requires an
 * eProjekt_id entry in the parameter table, because a missing key yields null and ToString throws,
 * and it stores the value in EProjekt_id.
 */
using System.Collections;
using CYVETO.CYVETOFramework;

#pragma warning disable 0169
#pragma warning disable 1591

namespace CYVETO.EDS.Akce {
	public class AgendaPriloha : AgendaPrilohaGen {

		public AgendaPriloha(IDefiniceAgendy agenda) : base(agenda) {}
		public AgendaPriloha(NoInitializeEnum ee) : base(ee) { }

// default.t5(2649):   constructor ext load pool

	public AgendaPriloha(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou) : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
	{
			//parametry
		EProjekt_id = addp["eProjekt_id"].ToString();
	}

// default.t5(9079):  / 9093 Zde definuji datovou providence pro grid sloupec
		      public override void AfterInitGridProZobrazeniDat()
		      {
		          base.AfterInitGridProZobrazeniDat();
       // Runs after base setup; exportovano is the Datum exportu column mapped in
       // AgendaPrilohaGen.
       gridProZobrazeniDat.LongDateTimeColumns =  new string[]{"exportovano"};
		      }
	}
}

#pragma warning restore 0169
#pragma warning restore 1591
