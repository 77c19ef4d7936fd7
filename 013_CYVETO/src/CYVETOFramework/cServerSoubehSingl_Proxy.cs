using System;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Kontrola soubehu (tabulka cServerSoubeh, radek na otevreny formular): kdo ma ktery zaznam otevreny
    /// k uprave, v jake relaci a od kdy. Zaznam formulare se zapise pri otevreni a odebere pri zavreni;
    /// zaznamy relaci, ktere uz nejsou prihlasene (cActiveUsers), se nepocitaji.
    /// </summary>
    public class cServerSoubehSingl_Proxy
    {
        public const string SoubehObjectName = "cServerSoubeh";

        private cServerSoubehSingl_Proxy()
        {
        }

        /// <summary>
        /// Zapise, ze uzivatel login v teto relaci otevrel zaznam idZaznamu; vraci UID zapisu pro OdeberZaznam.
        /// </summary>
        public static string PridejZaznam(string idZaznamu, string login)
        {
            string uid = Guid.NewGuid().ToString();
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            parms["idZaznamu"] = idZaznamu;
            parms["login"] = login;
            parms["relace"] = Session.Current.ID;
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + SoubehObjectName + "_insert", Session.Current.ID, uid, null, parms);
            return uid;
        }

        /// <summary>
        /// Odebere zapis uid (formular byl zavren).
        /// </summary>
        public static void OdeberZaznam(string uid)
        {
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + SoubehObjectName + "_delete", Session.Current.ID, uid, null, null);
        }

        /// <summary>
        /// Zapisy zaznamu idZaznamu z ostatnich prihlasenych relaci (sloupce login, cas), nejstarsi prvni.
        /// </summary>
        public static DataTable DejZaznamyOstatnichRelaci(string idZaznamu)
        {
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            parms["idZaznamu"] = idZaznamu;
            parms["vlastniRelace"] = Session.Current.ID;
            parms["join"] = "join cActiveUsers A on A.id = HL.relace";
            parms["orderby"] = "HL.cas";
            return CYVETODataCommunication.GetDataTableFromDataStoreVS2010(SoubehObjectName, Session.Current.ID, null, "HL.relace <> @vlastniRelace", parms);
        }
    }
}
