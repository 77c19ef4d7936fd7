/*
 * Builds one pipe-separated key string from seven row values, so rows can be compared by those
 * values.
 */
using System;
using CYVETO.EDS.Akce;
using CYVETO;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.EDS.Base;
namespace CYVETO.EDS.Akce
{
	public class RDLUtils
	{
		public static string VytvoreniKliceProUnikatnostRadkuRidiciDokumentace(string _eKodRadku_id, string _rpd, string _spolufinancovani, string _ucelovyZnak, string _cRSPKodyUcel_id, string _cRSPKodyZdroj_id, string _eKodyOdvetvoveTrideni_id)
		{
			// Only the first four parts are trimmed. A null among them throws, while a null in the
			// last three is concatenated as empty.
			return _eKodRadku_id.Trim() + "|" + _rpd.Trim() + "|" + _spolufinancovani.Trim() + "|" + _ucelovyZnak.Trim() + "|" + _cRSPKodyUcel_id + "|" + _cRSPKodyZdroj_id + "|" + _eKodyOdvetvoveTrideni_id;
		}
  }
}
