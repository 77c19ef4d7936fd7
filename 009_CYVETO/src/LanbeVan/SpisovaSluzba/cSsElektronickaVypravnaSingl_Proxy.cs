/*
 * Static entry points that forward two overloads of NastavitVypravitNevypravitDokument to
 * cSsElektronickaVypravnaSingl. When CYVETO.Sys.AvTrace.OnlyOneProxy is set, the call goes through
 * CallProcedure.Invoke by type and method name, with the arguments packed in an object array.
 * Otherwise a new instance is created and called directly.
 */
namespace CYVETO.LanbeVan.SpisovaSluzba
{
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cSsElektronickaVypravnaSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cSsElektronickaVypravnaSingl_Proxy
    {
        public static bool NastavitVypravitNevypravitDokument(string cDokumentDMS_id, string cPisemnost_id, DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((bool)(CallProcedure.Invoke(typeof(cSsElektronickaVypravnaSingl), "NastavitVypravitNevypravitDokument", new object[] {
                    cDokumentDMS_id, cPisemnost_id, sId})));
            }
            return new cSsElektronickaVypravnaSingl().NastavitVypravitNevypravitDokument(cDokumentDMS_id, cPisemnost_id, sId);
        }

        public static void NastavitVypravitNevypravitDokument(bool vypravit, string cDokumentDMS_id, string cPisemnost_id, DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // Both overloads pass the same method name, and only the argument array (four
                // items with a bool first, against three) tells them apart. The argument order
                // must therefore match the target's parameters.
                CallProcedure.Invoke(typeof(cSsElektronickaVypravnaSingl), "NastavitVypravitNevypravitDokument", new object[] {
                    vypravit, cDokumentDMS_id, cPisemnost_id, sId});
                return;
            }
            new cSsElektronickaVypravnaSingl().NastavitVypravitNevypravitDokument(vypravit, cDokumentDMS_id, cPisemnost_id, sId);
        }
    }
}
