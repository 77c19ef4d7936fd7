using System.Data;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Ulozeni vyberu ucelu pro sestavu do cUcelVyber (sloupce sestava cUcel_id kod nazev cUzivatel_id).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cUcelVyberSingl : cVyberProSestavuSingl
    {
        public const string VyberObjectName = "cUcelVyber";

        [MethodSingl]
        public void SaveSelectedUcel(DBGuid sessionId, DataTable vybrane, string sestava, bool jeVyber)
        {
            ulozVyber(VyberObjectName, sessionId, vybrane, sestava, jeVyber, "sestava", "cUcel_id", "kod", "nazev", "cUzivatel_id");
        }
    }
}
