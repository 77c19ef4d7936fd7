using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.LanbeVan.Pokladna;

namespace CYVETO.LanbeVan.PKPokladna
{
    /// <summary>
    /// Serverove operace registracni pokladny: stav pokladny (soucty dokladu cPKDoklad) a uzaverka obdobi.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cPKPokladnaSingl : cBaseForSingl
    {
        public cPKPokladnaSingl()
        {
        }

        /// <summary>
        /// Jeden radek se soucty dokladu pokladny (vydajove doklady se odecitaji): sumaCelkem vsech dokladu,
        /// sumaZaknihovano zaknihovanych, totez v mene pokladny (sumaCelkemCM, sumaZaknihovanoCM).
        /// </summary>
        [MethodSingl]
        public DataTable GetPoklInfo(string cPKPokladna_id, DBGuid sId)
        {
            DataTable doklady = CYVETODataCommunication.GetDataTableFromDataStore("cPKDoklad", sId,
                new CYVETODataCommunication.CYVETODataProviderParameters("cPKPokladna_id", cPKPokladna_id));
            DataTable druhy = CYVETODataCommunication.GetDataTableFromDataStore("cPKDokladDruh", sId,
                new CYVETODataCommunication.CYVETODataProviderParameters());

            return PokladniDoklady.Soucty(doklady, druhy, "cPKDokladDruh_id", "castka", "castkaCM");
        }

        /// <summary>
        /// Uzaverka soucasneho obdobi pokladny, ktere uz skoncilo (RRMM pred dnesnim mesicem): uzavre ho
        /// a zalozi nasledujici. Obdobi, ktere jeste trva, uzavrit nelze (OnlyMessageBoxException).
        /// </summary>
        [MethodSingl]
        public void UdelejUzaverku(cPKPokladna pokladna)
        {
            cPKObdobi soucasne = new cPKObdobiSingl().SoucasneObdobi(pokladna.SessionId, pokladna.ID);
            string dalsiObdobi = PokladniDoklady.ObdobiPoUzaverce(soucasne == null ? null : soucasne.Obdobi.ToString());

            soucasne.BeginTransaction();
            try
            {
                soucasne.Uzavreno = true;
                soucasne.ServerSave();
                cPKObdobi dalsi = new cPKObdobi(pokladna.SessionId);
                dalsi.CPKPokladna_id = pokladna.ID;
                dalsi.Obdobi = dalsiObdobi;
                dalsi.Uzavreno = false;
                dalsi.ServerSave();
                soucasne.CommitTransaction();
            }
            catch
            {
                soucasne.RollbackTransaction();
                throw;
            }
        }
    }
}
