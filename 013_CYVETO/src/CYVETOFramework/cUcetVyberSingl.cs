using System.Data;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Ulozeni vyberu uctu pro sestavu do cUcetVyber (sloupce sestava cUcet_id cislo nazev cUzivatel_id).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cUcetVyberSingl : cVyberProSestavuSingl
    {
        public const string VyberObjectName = "cUcetVyber";

        [MethodSingl]
        public void SaveSelectedUcet(DBGuid sessionId, DataTable vybrane, string sestava, bool jeVyber)
        {
            ulozVyber(VyberObjectName, sessionId, vybrane, sestava, jeVyber, "sestava", "cUcet_id", "cislo", "nazev", "cUzivatel_id");
        }
    }
}
