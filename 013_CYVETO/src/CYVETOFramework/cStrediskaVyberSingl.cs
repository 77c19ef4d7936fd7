using System.Data;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Ulozeni vyberu stredisek pro sestavu do cStrediskaVyber (sloupce sestava cStredisko_id cUzivatel_id).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cStrediskaVyberSingl : cVyberProSestavuSingl
    {
        public const string VyberObjectName = "cStrediskaVyber";

        [MethodSingl]
        public void SaveSelectedStred(DBGuid sessionId, DataTable vybrane, string sestava, bool jeVyber)
        {
            ulozVyber(VyberObjectName, sessionId, vybrane, sestava, jeVyber, "sestava", "cStredisko_id", "cUzivatel_id");
        }
    }
}
