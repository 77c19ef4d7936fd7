/*
 * Forwards calls to the same-named methods of cLimitPrikazSingl. When AvTrace.OnlyOneProxy is set,
 * each goes through CallProcedure.Invoke by method name; otherwise it runs on a fresh instance
 * created for that call.
 */
using CYVETO.EDS.Akce;
using CYVETO;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.EDS.Base;
namespace CYVETO.EDS.Akce
{
	public class cLimitPrikazSingl_Proxy
	{
		public static string UlozLimitPrikaz(cLimitPrikaz _cLimitPrikaz, cLimitPrikazRadek[] pole_Bilance, System.Collections.ArrayList array_smazaneRadky, cLimitPrikazVratkaRada _cLimitPrikazVratkaRada)
		{
			if (AvTrace.OnlyOneProxy)
			{
			    // Arguments keep their declared order: the cLimitPrikaz, the row array,
			    // array_smazaneRadky, then the cLimitPrikazVratkaRada, each as one element.
			    return (string)CallProcedure.Invoke(typeof(cLimitPrikazSingl), "UlozLimitPrikaz", new object[] { _cLimitPrikaz, pole_Bilance, array_smazaneRadky, _cLimitPrikazVratkaRada }, null);
			}
			else
			{
				cLimitPrikazSingl obj = new cLimitPrikazSingl();
				return obj.UlozLimitPrikaz(_cLimitPrikaz,pole_Bilance,array_smazaneRadky,_cLimitPrikazVratkaRada);
			}
		}
		public static void ZmenCacheCiselniku_eKodyRaLimityDD()
		{
			if (AvTrace.OnlyOneProxy)
			{
				// The parameterless target still receives an empty argument array, not null.
				CallProcedure.Invoke(typeof(cLimitPrikazSingl), "ZmenCacheCiselniku_eKodyRaLimityDD", new object[0], null);
			}
			else
			{
				cLimitPrikazSingl obj = new cLimitPrikazSingl();
				obj.ZmenCacheCiselniku_eKodyRaLimityDD();
			}
		}
		public static void ZruzitPrikaz(string _cLimitPrikaz_id, DBGuid _sId)
		{
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cLimitPrikazSingl), "ZruzitPrikaz", new object[] { _cLimitPrikaz_id, _sId }, null);
			}
			else
			{
				cLimitPrikazSingl obj = new cLimitPrikazSingl();
				obj.ZruzitPrikaz(_cLimitPrikaz_id,_sId);
			}
		}
  }
}
