/*
 * Static proxy methods route calls to server-side singleton classes, and below them a business
 * object links bank records through the ISPROFIN communication base, with a server-only class that
 * adds and removes those links in batches. Every proxy method reads AvTrace.OnlyOneProxy. When it
 * is true, the call goes through CallProcedure.Invoke with the target type, the method name as a
 * string and the arguments packed into an object array; otherwise a fresh instance of the target
 * class is created and the method is called directly. cBankaISPROFIN reads and writes the first
 * row of its dataset through the base helpers, and cBankaISPROFINSingl reuses one such object
 * inside a single transaction for a whole array of ids. Warning 1591, missing XML documentation on
 * publicly visible members, is switched off for the whole file and restored at its end.
 */
#pragma warning disable 1591

namespace CYVETO.EDS.Ciselniky {
    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Win32;
    using CYVETO.CYVETOFramework;
    using CYVETO.Sys;
    using CYVETO.EDS.Base;

	/// <summary>
	/// In the direct branch each method creates a new cKodyUzemiSingl per call, so no instance
	/// state carries over from one call to the next.
	/// </summary>
	public class cKodyUzemiSingl_Proxy 
	{
		/// <summary>
		/// The method name string must match the target's public method exactly; the compiler
		/// checks the name only in the direct branch, so renaming the target would break the Invoke
		/// path only at run time.
		/// </summary>
		public static void AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodyUzemi(CYVETO.EDS.Ciselniky.cKodyUzemi kodyUzemi){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyUzemiSingl), "AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodyUzemi", new object[]{kodyUzemi}, null);} else { cKodyUzemiSingl __s = new cKodyUzemiSingl();  __s.AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodyUzemi(kodyUzemi); }}
		/// <summary>
		/// Same two-branch pattern; the cKodyUzemi argument is passed on unchanged, wrapped in a
		/// one-element object array for Invoke.
		/// </summary>
		public static void AkceSmazaniStromuKodyUzemi(CYVETO.EDS.Ciselniky.cKodyUzemi kodyUzemi){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyUzemiSingl), "AkceSmazaniStromuKodyUzemi", new object[]{kodyUzemi}, null);} else { cKodyUzemiSingl __s = new cKodyUzemiSingl();  __s.AkceSmazaniStromuKodyUzemi(kodyUzemi); }}
	}

	/// <summary>
	/// The proxy class name says KSD while its methods take cKodySKP objects; both branches target
	/// cKodyKSDSingl.
	/// </summary>
	public class cKodyKSDSingl_Proxy 
	{
		public static void AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodySKP(CYVETO.EDS.Ciselniky.cKodySKP kodySKP){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyKSDSingl), "AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodySKP", new object[]{kodySKP}, null);} else { cKodyKSDSingl __s = new cKodyKSDSingl();  __s.AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodySKP(kodySKP); }}
		public static void AkceSmazaniStromuKodySKP(CYVETO.EDS.Ciselniky.cKodySKP kodySKP){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyKSDSingl), "AkceSmazaniStromuKodySKP", new object[]{kodySKP}, null);} else { cKodyKSDSingl __s = new cKodyKSDSingl();  __s.AkceSmazaniStromuKodySKP(kodySKP); }}
	}

	/// <summary>
	/// Same pattern for cKodyRadku objects, targeting cKodyRadkuSingl.
	/// </summary>
	public class cKodyRadkuSingl_Proxy 
	{
		public static void AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodyRadku(CYVETO.EDS.Ciselniky.cKodyRadku kodyRadku){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyRadkuSingl), "AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodyRadku", new object[]{kodyRadku}, null);} else { cKodyRadkuSingl __s = new cKodyRadkuSingl();  __s.AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodyRadku(kodyRadku); }}
		public static void AkceSmazaniStromuKodyRadku(CYVETO.EDS.Ciselniky.cKodyRadku kodyRadku){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyRadkuSingl), "AkceSmazaniStromuKodyRadku", new object[]{kodyRadku}, null);} else { cKodyRadkuSingl __s = new cKodyRadkuSingl();  __s.AkceSmazaniStromuKodyRadku(kodyRadku); }}
	}

	public class cKodyFunkceStatuKriteriaSingle_Proxy 
	{
		/// <summary>
		/// The four arguments go through in declared order, and the object array must keep the
		/// target's parameter order and types, because the array gets no compile-time check.
		/// </summary>
		public static void UlozKiteriaG2G(System.String _eKodyFunkceStatu_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyFunkceStatuKriteriaSingle), "UlozKiteriaG2G", new object[]{_eKodyFunkceStatu_id, inserted, deleted, _sId}, null);} else { cKodyFunkceStatuKriteriaSingle __s = new cKodyFunkceStatuKriteriaSingle();  __s.UlozKiteriaG2G(_eKodyFunkceStatu_id, inserted, deleted, _sId); }}
	}

	public class cKodyFunkceStatuKodySkpSingle_Proxy 
	{
		/// <summary>
		/// Same string id, inserted and deleted DataTables, and session id shape as UlozKiteriaG2G,
		/// dispatched to cKodyFunkceStatuKodySkpSingle.
		/// </summary>
		public static void UlozKodySKPG2G(System.String _eKodyFunkceStatu_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyFunkceStatuKodySkpSingle), "UlozKodySKPG2G", new object[]{_eKodyFunkceStatu_id, inserted, deleted, _sId}, null);} else { cKodyFunkceStatuKodySkpSingle __s = new cKodyFunkceStatuKodySkpSingle();  __s.UlozKodySKPG2G(_eKodyFunkceStatu_id, inserted, deleted, _sId); }}
	}

	public class cKodyFunkceStatuKodyRadkuSingle_Proxy 
	{
		public static void UlozKodyRadkuG2G(System.String _eKodyFunkceStatu_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyFunkceStatuKodyRadkuSingle), "UlozKodyRadkuG2G", new object[]{_eKodyFunkceStatu_id, inserted, deleted, _sId}, null);} else { cKodyFunkceStatuKodyRadkuSingle __s = new cKodyFunkceStatuKodyRadkuSingle();  __s.UlozKodyRadkuG2G(_eKodyFunkceStatu_id, inserted, deleted, _sId); }}
	}

	public class cKodyFunkceStatuKodyPrioritaProjektuSingle_Proxy 
	{
		public static void UlozPrioritaProjektuG2G(System.String _eKodyFunkceStatu_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyFunkceStatuKodyPrioritaProjektuSingle), "UlozPrioritaProjektuG2G", new object[]{_eKodyFunkceStatu_id, inserted, deleted, _sId}, null);} else { cKodyFunkceStatuKodyPrioritaProjektuSingle __s = new cKodyFunkceStatuKodyPrioritaProjektuSingle();  __s.UlozPrioritaProjektuG2G(_eKodyFunkceStatu_id, inserted, deleted, _sId); }}
	}

	public class cKodRaSeskupeniSingl_Proxy 
	{
		/// <summary>
		/// Invoke yields an object that is unboxed to Boolean, so the target must return a bool
		/// there or the cast throws at run time.
		/// </summary>
		public static System.Boolean MaPodVetve(System.String guid, CYVETO.EDS.Ciselniky.cKodRaSeskupeni bus){ if(AvTrace.OnlyOneProxy) { return (System.Boolean)CallProcedure.Invoke(typeof(cKodRaSeskupeniSingl), "MaPodVetve", new object[]{guid, bus}, null);} else { cKodRaSeskupeniSingl __s = new cKodRaSeskupeniSingl();  return __s.MaPodVetve(guid, bus); }}
	}

	public class cKodyFunkceStatuKodyPravniFormaSingle_Proxy 
	{
		public static void UlozPravniFormaG2G(System.String _eKodyFunkceStatu_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyFunkceStatuKodyPravniFormaSingle), "UlozPravniFormaG2G", new object[]{_eKodyFunkceStatu_id, inserted, deleted, _sId}, null);} else { cKodyFunkceStatuKodyPravniFormaSingle __s = new cKodyFunkceStatuKodyPravniFormaSingle();  __s.UlozPravniFormaG2G(_eKodyFunkceStatu_id, inserted, deleted, _sId); }}
	}

	public class cAdresaSingl_Proxy 
	{
		/// <summary>
		/// Returns the string from UlozAdresu; in the Invoke branch a result of any other type
		/// makes the cast throw.
		/// </summary>
		public static System.String UlozAdresu(CYVETO.EDS.Ciselniky.cAdresa _cAdresa, CYVETO.EDS.Ciselniky.cKodyBankyEAdresa _cKodyBankyEAdresa){ if(AvTrace.OnlyOneProxy) { return (System.String)CallProcedure.Invoke(typeof(cAdresaSingl), "UlozAdresu", new object[]{_cAdresa, _cKodyBankyEAdresa}, null);} else { cAdresaSingl __s = new cAdresaSingl();  return __s.UlozAdresu(_cAdresa, _cKodyBankyEAdresa); }}
		/// <summary>
		/// The two record ids arrive as strings, while the session id stays a DBGuid.
		/// </summary>
		public static void SmazAdresu(System.String cAdresa_id, System.String cKodyBankyEAdresa_id, CYVETO.CYVETOFramework.DBGuid sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cAdresaSingl), "SmazAdresu", new object[]{cAdresa_id, cKodyBankyEAdresa_id, sId}, null);} else { cAdresaSingl __s = new cAdresaSingl();  __s.SmazAdresu(cAdresa_id, cKodyBankyEAdresa_id, sId); }}
	}

	public class cTitulVydajovyLimitSingl_Proxy 
	{
		/// <summary>
		/// The session id comes first and the object second here, unlike most proxies in this file;
		/// the object array keeps that same order.
		/// </summary>
		public static void SaveLimit(CYVETO.CYVETOFramework.DBGuid sId, CYVETO.EDS.Ciselniky.cTitulVydajovyLimit cTitulVydajovyLimit){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cTitulVydajovyLimitSingl), "SaveLimit", new object[]{sId, cTitulVydajovyLimit}, null);} else { cTitulVydajovyLimitSingl __s = new cTitulVydajovyLimitSingl();  __s.SaveLimit(sId, cTitulVydajovyLimit); }}
	}
	public class cKodyUcelovyZnakKodyRadkuSingl_Proxy 
	{
		public static void UlozKodyRadkuG2G(System.String _ucelovyZnak_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyUcelovyZnakKodyRadkuSingl), "UlozKodyRadkuG2G", new object[]{_ucelovyZnak_id, inserted, deleted, _sId}, null);} else { cKodyUcelovyZnakKodyRadkuSingl __s = new cKodyUcelovyZnakKodyRadkuSingl();  __s.UlozKodyRadkuG2G(_ucelovyZnak_id, inserted, deleted, _sId); }}
	}

	public class cKodyUcelovyZnakKodyPravniFormaSingl_Proxy 
	{
		public static void UlozPravniFormuG2G(System.String _ucelovyZnak_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyUcelovyZnakKodyPravniFormaSingl), "UlozPravniFormuG2G", new object[]{_ucelovyZnak_id, inserted, deleted, _sId}, null);} else { cKodyUcelovyZnakKodyPravniFormaSingl __s = new cKodyUcelovyZnakKodyPravniFormaSingl();  __s.UlozPravniFormuG2G(_ucelovyZnak_id, inserted, deleted, _sId); }}
	}

	public class cKodyRadkuKodyDruhoveTrideniSingl_Proxy 
	{
		public static void UlozRPDG2G(System.String _kodRadku_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyRadkuKodyDruhoveTrideniSingl), "UlozRPDG2G", new object[]{_kodRadku_id, inserted, deleted, _sId}, null);} else { cKodyRadkuKodyDruhoveTrideniSingl __s = new cKodyRadkuKodyDruhoveTrideniSingl();  __s.UlozRPDG2G(_kodRadku_id, inserted, deleted, _sId); }}
	}

	public class cKodyKapitolaSingl_Proxy 
	{
		public static void UlozVazbu(System.String eKodyKapitola_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyKapitolaSingl), "UlozVazbu", new object[]{eKodyKapitola_id, inserted, deleted, _sId}, null);} else { cKodyKapitolaSingl __s = new cKodyKapitolaSingl();  __s.UlozVazbu(eKodyKapitola_id, inserted, deleted, _sId); }}
	}

	public class cKodyFinancniMistoStrediskoSingl_Proxy 
	{
		/// <summary>
		/// The two lists each travel as one element of the object array; in the direct branch the
		/// target receives the caller's own List instances.
		/// </summary>
		public static void PripojStrediskaKFinancnimuMistu(CYVETO.CYVETOFramework.DBGuid sessionID, CYVETO.CYVETOFramework.DBGuid cRSPKodyFinancniMisto_id, System.Collections.Generic.List<String> strediskaKPripojeni, System.Collections.Generic.List<String> strediskaKOdpojeni){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyFinancniMistoStrediskoSingl), "PripojStrediskaKFinancnimuMistu", new object[]{sessionID, cRSPKodyFinancniMisto_id, strediskaKPripojeni, strediskaKOdpojeni}, null);} else { cKodyFinancniMistoStrediskoSingl __s = new cKodyFinancniMistoStrediskoSingl();  __s.PripojStrediskaKFinancnimuMistu(sessionID, cRSPKodyFinancniMisto_id, strediskaKPripojeni, strediskaKOdpojeni); }}
	}

	public class cFormularePrirazeniSingl_Proxy 
	{
		public static void UlozKodyRadkuG2G(System.String _kodKodFormulare_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cFormularePrirazeniSingl), "UlozKodyRadkuG2G", new object[]{_kodKodFormulare_id, inserted, deleted, _sId}, null);} else { cFormularePrirazeniSingl __s = new cFormularePrirazeniSingl();  __s.UlozKodyRadkuG2G(_kodKodFormulare_id, inserted, deleted, _sId); }}
	}

	public class cKodyKapitolaUzivatelSingl_Proxy 
	{
		/// <summary>
		/// exCollection goes in and an ExceptionCollection comes back; in the Invoke branch the
		/// returned object is cast to ExceptionCollection.
		/// </summary>
		public static CYVETO.CYVETOFramework.ExceptionCollection  PriradKapitolyUzivateli(System.Collections.Hashtable kids, CYVETO.CYVETOFramework.DBGuid cUzivatel_id, CYVETO.CYVETOFramework.DBGuid sId, CYVETO.CYVETOFramework.ExceptionCollection  exCollection){ if(AvTrace.OnlyOneProxy) { return (CYVETO.CYVETOFramework.ExceptionCollection)CallProcedure.Invoke(typeof(cKodyKapitolaUzivatelSingl), "PriradKapitolyUzivateli", new object[]{kids, cUzivatel_id, sId, exCollection}, null);} else { cKodyKapitolaUzivatelSingl __s = new cKodyKapitolaUzivatelSingl();  return __s.PriradKapitolyUzivateli(kids, cUzivatel_id, sId, exCollection); }}
		/// <summary>
		/// kuids is a Hashtable like kids above, but no user id is passed here, only the session id
		/// and the collection.
		/// </summary>
		public static CYVETO.CYVETOFramework.ExceptionCollection  OdeberKapitolyUzivateli(System.Collections.Hashtable kuids, CYVETO.CYVETOFramework.DBGuid sId, CYVETO.CYVETOFramework.ExceptionCollection  exCollection){ if(AvTrace.OnlyOneProxy) { return (CYVETO.CYVETOFramework.ExceptionCollection)CallProcedure.Invoke(typeof(cKodyKapitolaUzivatelSingl), "OdeberKapitolyUzivateli", new object[]{kuids, sId, exCollection}, null);} else { cKodyKapitolaUzivatelSingl __s = new cKodyKapitolaUzivatelSingl();  return __s.OdeberKapitolyUzivateli(kuids, sId, exCollection); }}
	}

	public class cKodyFunkceStatuKodyHarmonogramSingle_Proxy 
	{
		public static void UlozKodyHarmonogramG2G(System.String _eKodyFunkceStatu_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyFunkceStatuKodyHarmonogramSingle), "UlozKodyHarmonogramG2G", new object[]{_eKodyFunkceStatu_id, inserted, deleted, _sId}, null);} else { cKodyFunkceStatuKodyHarmonogramSingle __s = new cKodyFunkceStatuKodyHarmonogramSingle();  __s.UlozKodyHarmonogramG2G(_eKodyFunkceStatu_id, inserted, deleted, _sId); }}
	}

	public class cKodyFunkceStatuSpravceSingle_Proxy 
	{
		public static void UlozSpravceG2G(System.String _eKodyFunkceStatu_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyFunkceStatuSpravceSingle), "UlozSpravceG2G", new object[]{_eKodyFunkceStatu_id, inserted, deleted, _sId}, null);} else { cKodyFunkceStatuSpravceSingle __s = new cKodyFunkceStatuSpravceSingle();  __s.UlozSpravceG2G(_eKodyFunkceStatu_id, inserted, deleted, _sId); }}
	}
}
namespace CYVETO.EDS.Ciselniky.Obecne {

    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Win32;
    using CYVETO.CYVETOFramework;
    using CYVETO.Sys;
    using CYVETO.EDS.Base;

	public class cKodyBankySMVSEDSSingle_Proxy 
	{
		/// <summary>
		/// Lives in the Obecne namespace but follows the same dispatch pattern; the first parameter
		/// keeps the _eKodyFunkceStatu_id name.
		/// </summary>
		public static void UlozSMVSEDSG2G(System.String _eKodyFunkceStatu_id, System.Data.DataTable inserted, System.Data.DataTable deleted, CYVETO.CYVETOFramework.DBGuid _sId){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyBankySMVSEDSSingle), "UlozSMVSEDSG2G", new object[]{_eKodyFunkceStatu_id, inserted, deleted, _sId}, null);} else { cKodyBankySMVSEDSSingle __s = new cKodyBankySMVSEDSSingle();  __s.UlozSMVSEDSG2G(_eKodyFunkceStatu_id, inserted, deleted, _sId); }}
	}
}
namespace CYVETO.EDS.Ciselniky.Stare {

    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Win32;
    using CYVETO.CYVETOFramework;
    using CYVETO.Sys;
    using CYVETO.EDS.Base;

	public class cUzivatelPrenosSingl_Proxy 
	{
		/// <summary>
		/// The where string is passed through as is, and the string result is cast back in the
		/// Invoke branch.
		/// </summary>
		public static System.String Export(System.String where, CYVETO.CYVETOFramework.DBGuid sessionId){ if(AvTrace.OnlyOneProxy) { return (System.String)CallProcedure.Invoke(typeof(cUzivatelPrenosSingl), "Export", new object[]{where, sessionId}, null);} else { cUzivatelPrenosSingl __s = new cUzivatelPrenosSingl();  return __s.Export(where, sessionId); }}
		/// <summary>
		/// The Invoke result is cast to UzivatelImportResult from the Stare namespace.
		/// </summary>
		public static CYVETO.EDS.Ciselniky.Stare.UzivatelImportResult Import(System.String xml, CYVETO.CYVETOFramework.DBGuid sessionId){ if(AvTrace.OnlyOneProxy) { return (CYVETO.EDS.Ciselniky.Stare.UzivatelImportResult)CallProcedure.Invoke(typeof(cUzivatelPrenosSingl), "Import", new object[]{xml, sessionId}, null);} else { cUzivatelPrenosSingl __s = new cUzivatelPrenosSingl();  return __s.Import(xml, sessionId); }}
	}
}
namespace CYVETO.EDS.Ciselniky.ZakladniDimenze {

    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Win32;
    using CYVETO.CYVETOFramework;
    using CYVETO.Sys;
    using CYVETO.EDS.Base;

	public class cKodyFunkceStatuSingle_Proxy 
	{
		public static void AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamy(CYVETO.EDS.Ciselniky.cKodyFunkceStatu kodyStatu){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyFunkceStatuSingle), "AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamy", new object[]{kodyStatu}, null);} else { cKodyFunkceStatuSingle __s = new cKodyFunkceStatuSingle();  __s.AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamy(kodyStatu); }}
		public static void AkceSmazaniStromu(CYVETO.EDS.Ciselniky.cKodyFunkceStatu kodyStatu){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyFunkceStatuSingle), "AkceSmazaniStromu", new object[]{kodyStatu}, null);} else { cKodyFunkceStatuSingle __s = new cKodyFunkceStatuSingle();  __s.AkceSmazaniStromu(kodyStatu); }}
		/// <summary>
		/// The whole list of ids is one element of the object array; nothing is returned in either
		/// branch.
		/// </summary>
		public static void ZapojeniProstredku(System.Collections.Generic.List<System.String> ideckaKodyFunkceStatu){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyFunkceStatuSingle), "ZapojeniProstredku", new object[]{ideckaKodyFunkceStatu}, null);} else { cKodyFunkceStatuSingle __s = new cKodyFunkceStatuSingle();  __s.ZapojeniProstredku(ideckaKodyFunkceStatu); }}
	}

	public class cKodyCinnostSingle_Proxy 
	{
		public static void AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamy(CYVETO.EDS.Ciselniky.cKodyCinnost kodyCinnost){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyCinnostSingle), "AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamy", new object[]{kodyCinnost}, null);} else { cKodyCinnostSingle __s = new cKodyCinnostSingle();  __s.AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamy(kodyCinnost); }}
		public static void AkceSmazaniStromu(CYVETO.EDS.Ciselniky.cKodyCinnost kodyCinnost){ if(AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cKodyCinnostSingle), "AkceSmazaniStromu", new object[]{kodyCinnost}, null);} else { cKodyCinnostSingle __s = new cKodyCinnostSingle();  __s.AkceSmazaniStromu(kodyCinnost); }}
	}
}
namespace CYVETO.EDS.Ciselniky {

    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Win32;
    using CYVETO.CYVETOFramework;
    using CYVETO.Sys;
    using CYVETO.EDS.Base;

    /// <summary>
    /// Serializable lets runtime formatters serialize the object; its own state is cBanka_id on top
    /// of whatever the base class holds.
    /// </summary>
    [Serializable]
    public class cBankaISPROFIN : CYVETO.EDS.Base.cIsprofinCommunication {
        /// <summary>
        /// Backing value for CBanka_id; ServerLoad writes it and ServerSave reads it directly,
        /// outside the access checks.
        /// </summary>
        private CYVETO.CYVETOFramework.DBGuid cBanka_id;

        /// <summary>
        /// The session id goes only to the base constructor, so cBanka_id keeps its default value
        /// until it is loaded or assigned.
        /// </summary>
        public cBankaISPROFIN(DBGuid sId)
            : base(sId) {
            
        }

        //***************************
        //sql//////////////////////////
        //***************************

        public override string SQLObjectName { get { return "_bankaISPROFIN"; } }

        //***************************
        //server///////////////////////
        //***************************

        public override void ServerLoad(string Guid) {
              
            // Only the first row of the first table is read, so a Guid with no row makes Rows[0]
            // throw IndexOutOfRangeException before any field changes.
            DataSet ds = base.LoadDataset(Guid);
            // ID is taken from the row's ID column, not from the Guid argument.
            ID = ds.Tables[0].Rows[0]["ID"].ToString();
            // The column value becomes a string and then a DBGuid through DBGuid's explicit
            // conversion from string, the same conversion PriradBankyKIsprofinu uses for bank ids.
            cBanka_id = (DBGuid)ds.Tables[0].Rows[0]["cBanka_id"].ToString();       
        }

        /// <summary>
        /// Saves through a fresh empty dataset rather than one loaded earlier, and sets only
        /// cBanka_id before handing the dataset to SaveDataSet.
        /// </summary>
        public override void ServerSave() {
            DataSet ds = base.FillEmpty();
            DataRow row = ds.Tables[0].Rows[0];

            // Writes the raw Value of the backing field, which bypasses the read check on
            // CBanka_id.
            row["cBanka_id"] = cBanka_id.Value;
            
            base.SaveDataSet(ds);
            
        }

        //******************
        //prop/////////////
        //******************       
        public CYVETO.CYVETOFramework.DBGuid CBanka_id {
            // When read access is denied, the getter returns DBGuid.AccessDeny instead of the
            // stored value, so callers should compare against it before using the id.
            get { if (base.IsAccessRead("cBanka_id")) { return cBanka_id; } else { return DBGuid.AccessDeny; } }
            // A denied write is ignored without an exception; the field keeps its previous value,
            // and ServerSave would then store that value.
            set { if (base.IsAccessWrite("cBanka_id")) { cBanka_id = value; } }
        }
    }

    /// <summary>
    /// ServerMode.OnlyServer marks the class for server-side use; it has no access modifier, so it
    /// is internal, and no proxy class in this file targets it.
    /// </summary>
    [CYVETO.CYVETOFramework.Attribute.ServerSideAttribute(CYVETO.CYVETOFramework.Attribute.ServerMode.OnlyServer)]
    class cBankaISPROFINSingl : CYVETO.CYVETOFramework.cBaseForSingl {
        public cBankaISPROFINSingl() : base() { }

        [CYVETO.CYVETOFramework.MethodSinglAttribute()]
        public void PriradBankyKIsprofinu(string[] bids, DBGuid sId) {
            // Null or empty input returns at once, without creating the object or opening a
            // transaction.
            if (bids != null && bids.Length > 0) {
                // One object serves the whole loop, so every save goes through the transaction
                // begun on it.
                cBankaISPROFIN bankaIsprofin = new cBankaISPROFIN(sId);
                try {
                    bankaIsprofin.BeginTransaction();
                    foreach (string bId in bids) {
                        // Reset runs before each id so that state left by the previous save is not
                        // carried into the next row.
                        bankaIsprofin.Reset();

                        // Goes through the access-checked setter, so without write access the
                        // assignment is skipped and the field keeps its reset value.
                        bankaIsprofin.CBanka_id = (DBGuid)bId;
                        
                        bankaIsprofin.ServerSave();
                    }
                    // Commits only after every id has been saved; for ["a","b","c"], a failure on
                    // "c" jumps to the catch and none of the three is committed.
                    bankaIsprofin.CommitTransaction();
                } catch {
                    bankaIsprofin.RollbackTransaction();
                    // throw without an operand rethrows the original exception with its stack
                    // trace after the rollback.
                    throw;
                } 
            }
        }

        [CYVETO.CYVETOFramework.MethodSinglAttribute()]
        public void VyradBankyZIsprofinu(string[] bids, DBGuid sId) {
            if (bids != null && bids.Length > 0) {
                cBankaISPROFIN bankaIsprofin = new cBankaISPROFIN(sId);
                try {
                    bankaIsprofin.BeginTransaction();
                    foreach (string bId in bids) {
                        // Reset clears the previous iteration's state before the next record is
                        // loaded.
                        bankaIsprofin.Reset();

                        // Loading first means an id with no row throws here, which rolls back any
                        // deletions already made for earlier ids in the array.
                        bankaIsprofin.ServerLoad(bId);
                        // ServerHardDelete takes the same id argument again rather than the ID
                        // read by ServerLoad.
                        bankaIsprofin.ServerHardDelete(bId);

                    }
                    // Same all-or-nothing commit as the add path: it is reached only if every load
                    // and delete succeeded.
                    bankaIsprofin.CommitTransaction();
                } catch {
                    // Any failure undoes the whole batch, and the exception is then rethrown
                    // unchanged.
                    bankaIsprofin.RollbackTransaction();
                    throw;
                }
            }
        }
    }
}

#pragma warning restore 1591
