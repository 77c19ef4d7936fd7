using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.LanbeVan.UcetniSklad
{
    /// <summary>
    /// Serverove operace uctovaneho skladu (karty zbozi skladu, tabulka cUsKarta).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cUsSkladSingl : cBaseForSingl
    {
        public cUsSkladSingl()
        {
        }

        /// <summary>
        /// Karty skladu se stavem zasob (nazevZbozi, pocet, cisloKarty) serazene podle cisla karty;
        /// s jenNenulove jen karty s nenulovym stavem.
        /// </summary>
        [MethodSingl]
        public DataTable VratTableKaretKeSkladu(string cUsSklad_id, bool jenNenulove, DBGuid sId)
        {
            return CYVETODataCommunication.GetDataTableFromDataStore("cUsKarta", sId, null, jenNenulove ? " HL.pocet <> 0 " : null,
                new CYVETODataCommunication.CYVETODataProviderParameters("cUsSklad_id", cUsSklad_id), " HL.cisloKarty ");
        }
    }
}
