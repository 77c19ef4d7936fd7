using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Serverove operace katalogu sestav navrhare sestav.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cRDSestavySeznamSingl : cBaseForSingl
    {
        public cRDSestavySeznamSingl()
        {
        }

        /// <summary>
        /// Smaze v jedne transakci polozky katalogu node_ids (vybrana polozka a vsechny jeji podrizene,
        /// nadrizene pred podrizenymi); maze se od konce, podrizene drive nez nadrizene.
        /// </summary>
        [MethodSingl]
        public void Delete(cRDSestavySeznam sestava, List<string> node_ids)
        {
            sestava.BeginTransaction();
            try
            {
                for (int i = node_ids.Count - 1; i >= 0; i--)
                    sestava.ServerHardDelete(node_ids[i]);
                sestava.CommitTransaction();
            }
            catch
            {
                sestava.RollbackTransaction();
                throw;
            }
        }
    }
}
