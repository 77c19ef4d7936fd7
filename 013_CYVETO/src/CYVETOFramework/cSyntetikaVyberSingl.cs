using System.Data;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Ulozeni vyberu syntetickych uctu pro sestavu do cSyntetikaVyber (sloupce sestava cislo cUzivatel_id).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cSyntetikaVyberSingl : cVyberProSestavuSingl
    {
        public const string VyberObjectName = "cSyntetikaVyber";

        [MethodSingl]
        public void SaveSelectedSynt(DBGuid sessionId, DataTable vybrane, string sestava, bool jeVyber)
        {
            ulozVyber(VyberObjectName, sessionId, vybrane, sestava, jeVyber, "sestava", "cislo", "cUzivatel_id");
        }
    }
}
