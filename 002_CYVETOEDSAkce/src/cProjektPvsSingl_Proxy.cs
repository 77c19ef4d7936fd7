/*
 * Forwards SaveAll with the cProjektPvs and IK_Bilance to cProjektPvsSingl, through
 * CallProcedure.Invoke when AvTrace.OnlyOneProxy is set, otherwise on a new instance.
 */
using CYVETO.EDS.Akce;
using CYVETO;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.EDS.Base;
namespace CYVETO.EDS.Akce
{
	public class cProjektPvsSingl_Proxy
	{
		public static void SaveAll(cProjektPvs busObject, IK_Bilance ikBilance)
		{
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cProjektPvsSingl), "SaveAll", new object[] { busObject, ikBilance }, null);
			}
			else
			{
				cProjektPvsSingl obj = new cProjektPvsSingl();
				obj.SaveAll(busObject,ikBilance);
			}
		}
  }
}
