using System;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.LanbeVan.StykSBankou
{
    /// <summary>
    /// Serverove operace plateb: stavy plateb podle pismenka (tabulka cPlatbaStav).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cPlatbaSingl : cBaseForSingl
    {
        public cPlatbaSingl()
        {
        }

        /// <summary>
        /// Id stavu platby s danym pismenkem (napr. "U" uhrazena); null, kdyz takovy stav neni.
        /// </summary>
        [MethodSingl]
        public string GetCPlatbaStavZPismenka(string pismenko, DBGuid sId)
        {
            DBGuid id = CYVETODataCommunication.GetValueOrDefaultFromDataStore<DBGuid>("cPlatbaStav", sId, "id", null,
                new CYVETODataCommunication.CYVETODataProviderParameters("pismenko", pismenko));
            return id.IsNull ? null : id.ToString();
        }
    }
}
