using System;
using CYVETO.CYVETOFramework;
using System.Security.Permissions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
    public class EDSCiselnikyUtils
    {
        /// <summary>
        /// Přdá záznam do tabulky, která je pouze v databázi EDS
        /// </summary>
        /// <param name="id">pk do EDS</param>
        public static void PropsatDoDalsichEDSDb(string id, string tabulka, DBGuid sId)
        {
            // Table names with a leading underscore get the "isp" prefix, so "_eKodyKapitolaRok"
            // becomes "isp_eKodyKapitolaRok".
            if (tabulka.StartsWith("_"))
            {
                tabulka = "isp" + tabulka;
            }
            var pars = new CYVETODataProviderParameters();
            pars.Add("tableName", tabulka);
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp__SynchronizaceDatDimenzi_EDSDatabaze", sId, id, null, pars);
        }
        
        /// <summary>
        /// Na základě uzlu databaze vrací true - kdy se mají dimenze duplikovat a
        /// uzly false, kdy to nemá smysl
        /// </summary>
        public static bool SynchronizovatEDSDimenze(DBGuid sId)
        {
            bool retVls = false;
            // Dimensions are copied only for database nodes 910–913, 921 and 922. Every other node
            // returns false.
            var uzel = ServerSession.GetUzelDb(sId).ToInt32();
            switch (uzel)
            {
                case 910:
                case 911:
                case 912:
                case 913:
                case 921:
                case 922:
                    retVls = true;
                    break;
                default:
                    break;
            }
            return retVls;
        }


        /// <summary>
        /// kapitoly s chybějící kapilolou v aktuálnám roce - přidá
        /// </summary>
        public static void PropsatDoKodyKapitolaRok(string kapitola_id, DBGuid sId)
        {
            var filtr = string.Format(" HL.eKodyKapitola_id = '{0}' AND HL.Rok = @rok ", (kapitola_id ?? string.Empty).Replace("'", "''"));
            var pars = new CYVETODataProviderParameters();
            pars.Add("rok", Enviroment.ServerInfo.Now.Year);
            if (CYVETODataCommunication.GetResultRowCountFromDataStore("_eKodyKapitolaRok", sId, filtr, pars) == 0)
            {
                cKodyKapitolaRok kk = new cKodyKapitolaRok(sId);
                // The year comes from the server clock, not from the client. New rows default to
                // claims on and costs off.
                kk.Rok = Enviroment.ServerInfo.Now.Year;
                kk.EKodyKapitola_id = kapitola_id;
                kk.Naroky = true;
                kk.Naklady = false;
                kk.ServerSave();
                // The new row is also written to the other EDS databases. It is keyed by the id
                // that ServerSave assigned.
                PropsatDoDalsichEDSDb(kk.ID, kk.SQLObjectName, sId);
            }
        }


    }
}
