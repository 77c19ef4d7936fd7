using System;
using System.Collections;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Spolecne udaje databaze EDS pro business objekty na serveru: aktualni rok databaze a kapitol,
    /// rok limitek, vychozi stat a mena.
    /// </summary>
    public static class cIsprofinMain
    {
        private static DBGuid defaultStat = DBGuid.Null;
        private static DBGuid defaultMena = DBGuid.Null;
        private static bool nactenoNavrhy = false;
        private static bool navrhyPovoleny = false;
        private static string zamknoutSchvalenaAkceUctem = "";
        private static string zamknoutSchvalenaAkceUctem_ID = "";

        /// <summary>
        /// Aktualni rok databaze: nejvyssi systemovy rok (zmena roku databaze dsp__eZmenaRokuDatabaze
        /// zaklada dalsi rok).
        /// </summary>
        public static int VratRok(DBGuid sId)
        {
            return nejvyssiRok(cBaseDataCommunication.VratTabulkuZSQL("_eKodySystemovyRok", sId));
        }

        /// <summary>
        /// Aktualni rok kapitoly (posun roku kapitoly dsp__ePrevodRoku2012); kapitola bez roku ma rok databaze.
        /// </summary>
        public static int VratRok(DBGuid sId, DBGuid eKodyKapitola_id)
        {
            if (eKodyKapitola_id.IsNull)
                return VratRok(sId);
            Hashtable parametry = new Hashtable();
            parametry.Add("eKodyKapitola_id", eKodyKapitola_id.ToString());
            int rok = nejvyssiRok(cBaseDataCommunication.VratTabulkuZSQL("_eKodyKapitolaRok", sId, null, parametry));
            return rok != 0 ? rok : VratRok(sId);
        }

        /// <summary>
        /// Rok limitek: nejvyssi rok vydanych limitnich prikazu, bez nich rok databaze.
        /// </summary>
        public static int VratRokLimitky(DBGuid sId)
        {
            int rok = nejvyssiRok(cBaseDataCommunication.VratTabulkuZSQL("_eLimitPrikaz", sId));
            return rok != 0 ? rok : VratRok(sId);
        }

        /// <summary>
        /// Vychozi stat zaznamu: nastaveny (NastavDefaultStat, napr. ze souboru formulare), jinak Ceska
        /// republika (kod CZ) z databaze.
        /// </summary>
        public static DBGuid VratDefaultStat(DBGuid sId)
        {
            if (defaultStat.IsNull)
                defaultStat = idPodleKodu("cStat", "CZ", sId);
            return defaultStat;
        }

        /// <summary>
        /// Vychozi mena zaznamu: nastavena (NastavDefaultMena), jinak ceska koruna (kod CZK) z databaze.
        /// </summary>
        public static DBGuid VratDefaultMena(DBGuid sId)
        {
            if (defaultMena.IsNull)
                defaultMena = idPodleKodu("cMena", "CZK", sId);
            return defaultMena;
        }

        public static void NastavDefaultStat(Guid stat_id)
        {
            defaultStat = stat_id;
        }

        public static void NastavDefaultMena(Guid mena_id)
        {
            defaultMena = mena_id;
        }

        /// <summary>
        /// Zmena databaze: vychozi stat a mena se nactou znovu z nove databaze.
        /// </summary>
        public static void ZmenaDB()
        {
            defaultStat = DBGuid.Null;
            defaultMena = DBGuid.Null;
        }

        /// <summary>
        /// Zmena ciselniku limitek: klienti si ciselnik _eKodyRaLimityDD nactou znovu.
        /// </summary>
        public static void ZmenVerziCiselniku_Limitky()
        {
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }

        /// <summary>
        /// Jsou povoleny navrhy akci (parametr NavrhyPovoleny modulu EDS: 1 nebo true).
        /// </summary>
        public static bool NavrhyPovoleny(DBGuid sId)
        {
            nactiNavrhy(sId);
            return navrhyPovoleny;
        }

        /// <summary>
        /// Ucet, kterym se zamykaji schvalene akce (parametr ZamknoutSchvalenaAkceUctem modulu EDS).
        /// </summary>
        public static string ZamknoutSchvalenaAkceUctem(DBGuid sId)
        {
            nactiNavrhy(sId);
            return zamknoutSchvalenaAkceUctem;
        }

        /// <summary>
        /// Id uctu, kterym se zamykaji schvalene akce (parametr ZamknoutSchvalenaAkceUctem_ID modulu EDS).
        /// </summary>
        public static string ZamknoutSchvalenaAkceUctem_ID(DBGuid sId)
        {
            nactiNavrhy(sId);
            return zamknoutSchvalenaAkceUctem_ID;
        }

        /// <summary>
        /// Vymaze cache parametru navrhu; pristi dotaz je nacte znovu z databaze.
        /// </summary>
        public static void NavrhyPovolenyReset(DBGuid sId)
        {
            nactenoNavrhy = false;
        }

        private static void nactiNavrhy(DBGuid sId)
        {
            if (nactenoNavrhy)
                return;
            string povoleny = cParametry.DejHodnotu("NavrhyPovoleny", sId, "EDS");
            navrhyPovoleny = povoleny == "1" || string.Equals(povoleny, "true", StringComparison.OrdinalIgnoreCase);
            zamknoutSchvalenaAkceUctem = cParametry.DejHodnotu("ZamknoutSchvalenaAkceUctem", sId, "EDS");
            zamknoutSchvalenaAkceUctem_ID = cParametry.DejHodnotu("ZamknoutSchvalenaAkceUctem_ID", sId, "EDS");
            nactenoNavrhy = true;
        }

        private static DBGuid idPodleKodu(string sqlObjectName, string kod, DBGuid sId)
        {
            Hashtable parametry = new Hashtable();
            parametry.Add("kod", kod);
            DataTable tabulka = cBaseDataCommunication.VratTabulkuZSQL(sqlObjectName, sId, null, parametry);
            if (tabulka.Rows.Count == 0)
                return DBGuid.Null;
            return (DBGuid)tabulka.Rows[0]["id"].ToString();
        }

        private static int nejvyssiRok(DataTable tabulka)
        {
            int rok = 0;
            foreach (DataRow radek in tabulka.Rows)
                if (radek["rok"] != DBNull.Value)
                    rok = Math.Max(rok, Convert.ToInt32(radek["rok"]));
            return rok;
        }
    }
}
