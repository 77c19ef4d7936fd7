/*
 * Routes each call to the same-named method of cProjektSingle. The route is chosen per call from
 * AvTrace.OnlyOneProxy: either the method name and an argument array go to CallProcedure.Invoke
 * and the result is cast, or a cProjektSingle created just for that call is invoked directly. No
 * instance or state is kept between calls, and the proxy itself reads none of the arguments.
 */
using System.Data;
using CYVETO.EDS.Akce;
using CYVETO;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.EDS.Base;
namespace CYVETO.EDS.Akce
{
	public class cProjektSingle_Proxy
	{
		public static NH_DataTable GetDataProUlozeniDoSouboru(cIsprofinCommunication vzor)
		{
			if (AvTrace.OnlyOneProxy)
			{
			    return (NH_DataTable)CallProcedure.Invoke(typeof(cProjektSingle), "GetDataProUlozeniDoSouboru", new object[] { vzor }, null);
			}
			else
			{
				// Because each call gets a new instance, nothing set on cProjektSingle during this
				// call carries over to the next proxy call.
				cProjektSingle obj = new cProjektSingle();
				return obj.GetDataProUlozeniDoSouboru(vzor);
			}
		}
		public static string TestSpojeni()
		{
			if (AvTrace.OnlyOneProxy)
			{
			    // The parameterless target is called with an empty argument array. The returned
			    // object is cast to string, and a null result passes the cast as null.
			    return (string)CallProcedure.Invoke(typeof(cProjektSingle), "TestSpojeni", new object[0], null);
			}
			else
			{
				cProjektSingle obj = new cProjektSingle();
				return obj.TestSpojeni();
			}
		}
		public static string DejStav(DBGuid SessionId, string ID, bool vratitPlnyText)
		{
			if (AvTrace.OnlyOneProxy)
			{
			    // The proxy only passes vratitPlnyText on and does not read it.
			    return (string)CallProcedure.Invoke(typeof(cProjektSingle), "DejStav", new object[] { SessionId, ID, vratitPlnyText }, null);
			}
			else
			{
				cProjektSingle obj = new cProjektSingle();
				return obj.DejStav(SessionId,ID,vratitPlnyText);
			}
		}
		public static NH_Projekt UlozDataZWebu(DBGuid SessionId, DBGuid eProjekt_ID, cProjekt projekt, cProjektUcastnik ucastnik, DataTable investTable, DataTable neinvestTable, int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN, DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable, DataTable indikatoryTable, DataTable poznamkyTable)
		{
			if (AvTrace.OnlyOneProxy)
			{
			    // The fifteen arguments keep declared order: the two ids, projekt, ucastnik,
			    // investTable, neinvestTable, the four year bounds ai_minRokI through ai_maxRokN,
			    // then five more tables. Their positions must match the direct call below.
			    return (NH_Projekt)CallProcedure.Invoke(typeof(cProjektSingle), "UlozDataZWebu", new object[] { SessionId, eProjekt_ID, projekt, ucastnik, investTable, neinvestTable, ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, harmonogramTable, parametryTable, cileTable, indikatoryTable, poznamkyTable }, null);
			}
			else
			{
				cProjektSingle obj = new cProjektSingle();
				return obj.UlozDataZWebu(SessionId,eProjekt_ID,projekt,ucastnik,investTable,neinvestTable,ai_minRokI,ai_maxRokI,ai_minRokN,ai_maxRokN,harmonogramTable,parametryTable,cileTable,indikatoryTable,poznamkyTable);
			}
		}
		public static string UlozData(DBGuid SessionId, DBGuid eProjekt_ID, cProjekt projekt, cProjektUcastnik ucastnik, DataTable investTable, DataTable neinvestTable, int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN, DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable, DataTable indikatoryTable, DataTable poznamkyTable)
		{
			if (AvTrace.OnlyOneProxy)
			{
			    // The arguments are the same fifteen as in UlozDataZWebu, but the result is read
			    // as a string instead of an NH_Projekt.
			    return (string)CallProcedure.Invoke(typeof(cProjektSingle), "UlozData", new object[] { SessionId, eProjekt_ID, projekt, ucastnik, investTable, neinvestTable, ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, harmonogramTable, parametryTable, cileTable, indikatoryTable, poznamkyTable }, null);
			}
			else
			{
				cProjektSingle obj = new cProjektSingle();
				return obj.UlozData(SessionId,eProjekt_ID,projekt,ucastnik,investTable,neinvestTable,ai_minRokI,ai_maxRokI,ai_minRokN,ai_maxRokN,harmonogramTable,parametryTable,cileTable,indikatoryTable,poznamkyTable);
			}
		}
		public static string UlozData(DBGuid SessionId, DBGuid eProjekt_ID, cProjekt projekt, cProjektUcastnik ucastnik, DataTable investTable, DataTable neinvestTable, int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN, DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable, DataTable indikatoryTable, DataTable poznamkyTable, bool ImportovanoZeSouboru, bool ulozVsechno)
		{
			if (AvTrace.OnlyOneProxy)
			{
			    // This passes the same method name as the fifteen-argument overload. The two
			    // trailing bools make the array seventeen long, and that length is all that
			    // separates the two calls here.
			    return (string)CallProcedure.Invoke(typeof(cProjektSingle), "UlozData", new object[] { SessionId, eProjekt_ID, projekt, ucastnik, investTable, neinvestTable, ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, harmonogramTable, parametryTable, cileTable, indikatoryTable, poznamkyTable, ImportovanoZeSouboru, ulozVsechno }, null);
			}
			else
			{
				cProjektSingle obj = new cProjektSingle();
				return obj.UlozData(SessionId,eProjekt_ID,projekt,ucastnik,investTable,neinvestTable,ai_minRokI,ai_maxRokI,ai_minRokN,ai_maxRokN,harmonogramTable,parametryTable,cileTable,indikatoryTable,poznamkyTable,ImportovanoZeSouboru,ulozVsechno);
			}
		}
		public static string MohuZneplatnit(DBGuid SessionId, DBGuid eProjektID)
		{
			if (AvTrace.OnlyOneProxy)
			{
			    // No check happens in the proxy itself; the returned string comes from
			    // cProjektSingle.MohuZneplatnit.
			    return (string)CallProcedure.Invoke(typeof(cProjektSingle), "MohuZneplatnit", new object[] { SessionId, eProjektID }, null);
			}
			else
			{
				cProjektSingle obj = new cProjektSingle();
				return obj.MohuZneplatnit(SessionId,eProjektID);
			}
		}
  }
}
