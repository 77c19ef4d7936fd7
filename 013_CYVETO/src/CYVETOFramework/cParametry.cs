/*
 * Reads and writes application parameters stored as cParametry rows, keyed by klic and optionally
 * narrowed to a module code. najdiRadek builds the query for both directions. DejHodnotu turns a
 * missing row or null value into an empty string. UlozHodnotu either loads the existing row or
 * creates a new one bound to the module's id, then saves it. The overloads with sifrovany wrap
 * these with Cipher, encrypting before a save and decrypting after a read, and they pass empty
 * values through untouched.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Parametr aplikace: hodnota (text) pod klicem v modulu (cModul.kodModulu, napr. "GC", "EL").
    /// Modul "" znamena parametr bez ohledu na modul; novy takovy parametr se zaklada v modulu GC.
    /// Sifrovane parametry (hesla) se ukladaji zasifrovane tridou Cipher.
    /// </summary>
    [Serializable]
    public class cParametry : SmallBaseObject
    {
        /// <summary>
        /// Module code given to a new parameter when no module is specified.
        /// </summary>
        private const string globalniModul = "GC";

        private DBGuid cModul_id;
        private DBString klic;
        private DBString hodnota;
        private DBString popis;

        private cParametry()
        {
        }

        public cParametry(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cParametry"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cModul_id = dr["cModul_id"].ToString();
            this.klic = dr["klic"].ToString();
            this.hodnota = dr["hodnota"].ToString();
            this.popis = dr["popis"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cModul_id"] = this.cModul_id.Value;
            dr["klic"] = this.klic.Value;
            dr["hodnota"] = this.hodnota.Value;
            dr["popis"] = this.popis.Value;
        }

        /// <summary>
        /// Hodnota parametru klic v modulu modul; "" kdyz parametr neexistuje.
        /// </summary>
        public static string DejHodnotu(string klic, DBGuid sId, string modul)
        {
            DataRow radek = najdiRadek(klic, sId, modul);
            // A missing row and a database null both give "", so callers cannot tell them apart.
            return radek == null || radek["hodnota"] == DBNull.Value ? "" : radek["hodnota"].ToString();
        }

        /// <summary>
        /// Jako DejHodnotu; sifrovany parametr vraci rozsifrovany.
        /// </summary>
        public static string DejHodnotu(bool sifrovany, string klic, DBGuid sId, string modul)
        {
            string hodnota = DejHodnotu(klic, sId, modul);
            // An empty value is returned as it is and never passed to Decrypt.
            return sifrovany && hodnota != "" ? new Cipher().Decrypt(hodnota) : hodnota;
        }

        /// <summary>
        /// Ulozi hodnotu parametru klic v modulu modul; neexistujici parametr zalozi.
        /// </summary>
        public static void UlozHodnotu(string klic, DBGuid sId, string hodnota, string modul)
        {
            cParametry parametr = new cParametry(sId);
            DataRow radek = najdiRadek(klic, sId, modul);
            if (radek != null)
            {
                // For an existing row the whole object is loaded by id, so only hodnota changes
                // while module, key and popis are kept.
                parametr.ServerLoad(radek["id"].ToString());
            }
            else
            {
                // With modul null or "" the lookup matched the key in any module, but a newly
                // created row is placed in module GC.
                string kodModulu = string.IsNullOrEmpty(modul) ? globalniModul : modul;
                DataTable moduly = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cModul", sId, null, null,
                    new CYVETODataCommunication.CYVETODataProviderParameters("kodModulu", kodModulu));
                if (moduly.Rows.Count == 0)
                    throw new InvalidOperationException("Modul " + kodModulu + " pro parametr " + klic + " neexistuje.");
                parametr.cModul_id = moduly.Rows[0]["id"].ToString();
                parametr.klic = klic;
            }
            parametr.hodnota = hodnota;
            parametr.ServerSave();
        }

        /// <summary>
        /// Jako UlozHodnotu; sifrovany parametr ulozi zasifrovany.
        /// </summary>
        public static void UlozHodnotu(bool sifrovany, string klic, DBGuid sId, string hodnota, string modul)
        {
            // Null or empty values are stored unencrypted, matching the read side, which only
            // decrypts non-empty text.
            UlozHodnotu(klic, sId, sifrovany && !string.IsNullOrEmpty(hodnota) ? new Cipher().Encrypt(hodnota) : hodnota, modul);
        }

        private static DataRow najdiRadek(string klic, DBGuid sId, string modul)
        {
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters("klic", klic);
            string where = null;
            // Without a module no join or filter is added, so a row with that key from any module
            // may be found.
            if (!string.IsNullOrEmpty(modul))
            {
                // The where clause below refers to alias M, which only this join introduces.
                parms.Add("join", "join cModul M on M.id = HL.cModul_id");
                parms.Add("kodModulu", modul);
                where = "M.kodModulu = @kodModulu";
            }
            DataTable tabulka = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cParametry", sId, null, where, parms);
            // When several rows match, the first one returned is used.
            return tabulka.Rows.Count == 0 ? null : tabulka.Rows[0];
        }
    }
}
