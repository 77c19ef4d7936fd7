/*
 * Static entry points forward each call to the same-named method of cBilanceGridSingle, choosing
 * one of two routes per call from AvTrace.OnlyOneProxy. When the flag is set, the method name and
 * an object array of the arguments go to CallProcedure.Invoke, and any result is cast to the
 * declared return type. Otherwise a new cBilanceGridSingle is created for that single call and the
 * method is invoked directly. The proxy keeps no state of its own between calls.
 */
using System.Data;
using System.Collections.Generic;
using CYVETO.EDS.Akce;
using CYVETO;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.EDS.Base;
namespace CYVETO.EDS.Akce
{
	public class cBilanceGridSingle_Proxy
	{
		public static void ZapojeniProstredku(DBGuid SessionId, List<string> ideckaKodyFunkceStatu, List<string> ideckaProjektu)
		{
			if (AvTrace.OnlyOneProxy)
			{
				// The name string and the array order mirror the direct call in the else branch,
				// so a change to the target signature has to be made in both branches.
				CallProcedure.Invoke(typeof(cBilanceGridSingle), "ZapojeniProstredku", new object[] { SessionId, ideckaKodyFunkceStatu, ideckaProjektu }, null);
			}
			else
			{
				cBilanceGridSingle obj = new cBilanceGridSingle();
				obj.ZapojeniProstredku(SessionId,ideckaKodyFunkceStatu,ideckaProjektu);
			}
		}
		public static NH_DT_DT_Int_Int_Int_Int NactiData(DBGuid SessionId, string eProjekt_ID, string eBilance_ID, int rokProPrazdnouBilanci)
		{
			if (AvTrace.OnlyOneProxy)
			{
			    // If the returned object is of another type, this cast throws
			    // InvalidCastException; a null result casts to null.
			    return (NH_DT_DT_Int_Int_Int_Int)CallProcedure.Invoke(typeof(cBilanceGridSingle), "NactiData", new object[] { SessionId, eProjekt_ID, eBilance_ID, rokProPrazdnouBilanci }, null);
			}
			else
			{
				cBilanceGridSingle obj = new cBilanceGridSingle();
				return obj.NactiData(SessionId,eProjekt_ID,eBilance_ID,rokProPrazdnouBilanci);
			}
		}
		public static DataTable NactiData(DBGuid SessionId, string eProjekt_ID, bool invest)
		{
			if (AvTrace.OnlyOneProxy)
			{
			    // This passes the same method name as the other NactiData overload; only the count
			    // and types of the array elements differ.
			    return (DataTable)CallProcedure.Invoke(typeof(cBilanceGridSingle), "NactiData", new object[] { SessionId, eProjekt_ID, invest }, null);
			}
			else
			{
				cBilanceGridSingle obj = new cBilanceGridSingle();
				return obj.NactiData(SessionId,eProjekt_ID,invest);
			}
		}
		public static DataTable VytvorPrazdnouTabulku(int aktualniRok)
		{
			if (AvTrace.OnlyOneProxy)
			{
			    return (DataTable)CallProcedure.Invoke(typeof(cBilanceGridSingle), "VytvorPrazdnouTabulku", new object[] { aktualniRok }, null);
			}
			else
			{
				cBilanceGridSingle obj = new cBilanceGridSingle();
				return obj.VytvorPrazdnouTabulku(aktualniRok);
			}
		}
		/// <summary>
		/// Uloží data grid controlu s infomacemi o finanční bilanci projektu do RIS Projekty.
		/// </summary>
		public static void UlozData(DBGuid SessionId, DBGuid ceProjekt_ID, DataTable zdroj, int ai_minRok, int ai_maxRok)
		{
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cBilanceGridSingle), "UlozData", new object[] { SessionId, ceProjekt_ID, zdroj, ai_minRok, ai_maxRok }, null);
			}
			else
			{
				cBilanceGridSingle obj = new cBilanceGridSingle();
				obj.UlozData(SessionId,ceProjekt_ID,zdroj,ai_minRok,ai_maxRok);
			}
		}
  }
}
