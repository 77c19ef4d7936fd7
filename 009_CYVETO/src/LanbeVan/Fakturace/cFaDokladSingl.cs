using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.LanbeVan.Fakturace
{
    /// <summary>
    /// Serverove operace spolecne prijatym a vydanym dokladum (cFaPrijatyDoklad, cFaVydanyDoklad): stavy dokladu
    /// podle pismenka (tabulky cFaPrijatyDokladStav, cFaVydanyDokladStav) a podminky platebni predkontace.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cFaDokladSingl : cBaseForSingl
    {
        public cFaDokladSingl()
        {
        }

        /// <summary>
        /// Prazdny text, kdyz k dokladu lze vytvorit platebni predkontaci; jinak duvody: doklad bez castky
        /// k uhrade, a bez urcene platby (sPlatbou false) vice plateb k dokladu ("Existuje více plateb").
        /// </summary>
        [MethodSingl]
        public string LzePlatebni(IcFaDoklad doklad, bool sPlatbou)
        {
            string duvody = "";
            CYVETO.LanbeVan.StykSBankou.IDokladProVytvoreniPlateb kUhrade = doklad as CYVETO.LanbeVan.StykSBankou.IDokladProVytvoreniPlateb;
            if (kUhrade != null && (kUhrade.CastkaPlatby.IsNull || kUhrade.CastkaPlatby.ToDecimal() <= 0))
                duvody += "Doklad nemá žádnou částku k úhradě. ";
            if (!sPlatbou)
            {
                int platby = CYVETODataCommunication.GetResultRowCountFromDataStore("cPlatba", doklad.SessionId, null,
                    new CYVETODataCommunication.CYVETODataProviderParameters("cObject_id", doklad.ID));
                if (platby > 1)
                    duvody += "Existuje více plateb k dokladu (" + platby + "). ";
            }
            return duvody.Trim();
        }

        /// <summary>
        /// Id stavu dokladu s danym pismenkem (stavy prijatych, resp. vydanych dokladu podle druhu dokladu);
        /// null, kdyz takovy stav neni.
        /// </summary>
        [MethodSingl]
        public string GetIdStavu(string pismenko, IcFaDoklad doklad)
        {
            string stavy = (doklad is cFaVydanyDoklad) ? "cFaVydanyDokladStav" : "cFaPrijatyDokladStav";
            DBGuid id = CYVETODataCommunication.GetValueOrDefaultFromDataStore<DBGuid>(stavy, doklad.SessionId, "id", null,
                new CYVETODataCommunication.CYVETODataProviderParameters("pismenko", pismenko));
            return id.IsNull ? null : id.ToString();
        }
    }
}
