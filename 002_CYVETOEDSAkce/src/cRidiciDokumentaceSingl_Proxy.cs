/*
 * Forwards UlozRidiciDokumentaci and OpravDatumSchvaleni to cRidiciDokumentaceSingl. When
 * AvTrace.OnlyOneProxy is set, the call goes through CallProcedure.Invoke; otherwise it runs on a
 * new instance made for that call.
 */
using CYVETO.EDS.Akce;
using CYVETO;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.EDS.Base;
namespace CYVETO.EDS.Akce
{
	public class cRidiciDokumentaceSingl_Proxy
	{
		public static string UlozRidiciDokumentaci(cProjekt _cProjekt, cRidiciDokumentace _cRidiciDokumentace, cRidiciDokumentaceIdentifikace _cRidiciDokumentaceIdentifikace, cRidiciDokumentaceCil[] pole_Cil, cRidiciDokumentaceIndikator[] pole_Identifikator, cRidiciDokumentaceParametr[] pole_Parametr, cRidiciDokumentaceTerminy[] pole_Termin, cRidiciDokumentaceBilance[] pole_Bilance, cRidiciDokumentaceSouhlasMF _cRidiciDokumentaceSouhlasMF)
		{
			if (AvTrace.OnlyOneProxy)
			{
			    // Each of the five typed arrays travels as one element of the argument array, so
			    // the target receives them as arrays rather than spread out. The order of all nine
			    // elements must match the direct call below.
			    return (string)CallProcedure.Invoke(typeof(cRidiciDokumentaceSingl), "UlozRidiciDokumentaci", new object[] { _cProjekt, _cRidiciDokumentace, _cRidiciDokumentaceIdentifikace, pole_Cil, pole_Identifikator, pole_Parametr, pole_Termin, pole_Bilance, _cRidiciDokumentaceSouhlasMF }, null);
			}
			else
			{
				cRidiciDokumentaceSingl obj = new cRidiciDokumentaceSingl();
				return obj.UlozRidiciDokumentaci(_cProjekt,_cRidiciDokumentace,_cRidiciDokumentaceIdentifikace,pole_Cil,pole_Identifikator,pole_Parametr,pole_Termin,pole_Bilance,_cRidiciDokumentaceSouhlasMF);
			}
		}
		public static void OpravDatumSchvaleni(cRidiciDokumentace _cRidiciDokumentace, cProjekt _cProjekt, bool vyhodnoceni, bool exportovatDotinfo, bool doHistorie)
		{
			if (AvTrace.OnlyOneProxy)
			{
				// The flags vyhodnoceni, exportovatDotinfo and doHistorie are boxed as bools in
				// that order; the proxy does not act on them.
				CallProcedure.Invoke(typeof(cRidiciDokumentaceSingl), "OpravDatumSchvaleni", new object[] { _cRidiciDokumentace, _cProjekt, vyhodnoceni, exportovatDotinfo, doHistorie }, null);
			}
			else
			{
				cRidiciDokumentaceSingl obj = new cRidiciDokumentaceSingl();
				obj.OpravDatumSchvaleni(_cRidiciDokumentace,_cProjekt,vyhodnoceni,exportovatDotinfo,doHistorie);
			}
		}
  }
}
