/*
 * Represents one bank account attached to a record of any type through IdObjektu and CObjectName.
 * Its fields are mapped column by column to and from a DataRow. Besides the mapping it offers one
 * static query, ExistHeadAccount, which asks the data store how many accounts of an owner carry
 * the main-account flag. Saving does not consult that query, so callers decide when to ask it.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.GlobalniCiselniky
{
    /// <summary>
    /// Bankovni ucet zaznamu libovolneho objektu (IdObjektu, CObjectName), napr. pobocky partnera:
    /// cislo uctu a IBAN, banka, mena, symboly, platnost a priznak hlavniho uctu objektu.
    /// </summary>
    [Serializable]
    public class cBankovniUcet : SmallBaseObject
    {
        private DBGuid cBanka_id;
        private DBString ucet;
        private DBString ucetIBAN;
        private DBString specSymbol;
        private DBString varSymbol;
        private DBString poznamka;
        private DBGuid idObjektu;
        private DBString cObjectName;
        /// <summary>
        /// Main-account flag; ExistHeadAccount matches it as the value 1 in its filter.
        /// </summary>
        private DBBool hlavniUcet;
        private DBGuid cMena_id;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        private cBankovniUcet()
        {
        }

        public cBankovniUcet(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cBankovniUcet"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Ma objekt idObjektu uz hlavni bankovni ucet?
        /// </summary>
        public static bool ExistHeadAccount(DBGuid idObjektu, DBGuid sId)
        {
            // With no owner id there is nothing to look up, so the method answers false without
            // touching the data store.
            if (idObjektu.IsNull)
                return false;
            // Builds the filter against the HL alias and doubles any single quote so the id text
            // stays inside its quoted literal. It matches on owner id and flag only, not on
            // CObjectName, the validity dates or the id of the account being edited. An account
            // already saved as main is therefore counted too.
            string where = string.Format("HL.[idObjektu] = '{0}' and HL.[hlavniUcet] = 1", idObjektu.ToString().Replace("'", "''"));
            // Any positive count means yes. For an owner with three accounts of which one is
            // flagged main, the count is 1 and the result is true; with none flagged it is 0 and
            // false.
            return CYVETODataCommunication.GetResultRowCountFromDataStore("cBankovniUcet", sId, where) > 0;
        }

        /// <summary>
        /// Reads each column through ToString, so database nulls become empty strings before the
        /// DB* conversion.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cBanka_id = dr["cBanka_id"].ToString();
            this.ucet = dr["ucet"].ToString();
            this.ucetIBAN = dr["ucetIBAN"].ToString();
            this.specSymbol = dr["specSymbol"].ToString();
            this.varSymbol = dr["varSymbol"].ToString();
            this.poznamka = dr["poznamka"].ToString();
            this.idObjektu = dr["idObjektu"].ToString();
            this.cObjectName = dr["cObjectName"].ToString();
            this.hlavniUcet = dr["hlavniUcet"].ToString();
            this.cMena_id = dr["cMena_id"].ToString();
            this.platnostOd = dr["platnostOd"].ToString();
            this.platnostDo = dr["platnostDo"].ToString();
        }

        /// <summary>
        /// Writes the same twelve columns back in the load order; keep both methods in step.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cBanka_id"] = this.cBanka_id.Value;
            dr["ucet"] = this.ucet.Value;
            dr["ucetIBAN"] = this.ucetIBAN.Value;
            dr["specSymbol"] = this.specSymbol.Value;
            dr["varSymbol"] = this.varSymbol.Value;
            dr["poznamka"] = this.poznamka.Value;
            dr["idObjektu"] = this.idObjektu.Value;
            dr["cObjectName"] = this.cObjectName.Value;
            dr["hlavniUcet"] = this.hlavniUcet.Value;
            dr["cMena_id"] = this.cMena_id.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;
        }

        public DBGuid CBanka_id { get { return this.cBanka_id; } set { this.cBanka_id = value; } }
        public DBString Ucet { get { return this.ucet; } set { this.ucet = value; } }
        public DBString UcetIBAN { get { return this.ucetIBAN; } set { this.ucetIBAN = value; } }
        public DBString SpecSymbol { get { return this.specSymbol; } set { this.specSymbol = value; } }
        public DBString VarSymbol { get { return this.varSymbol; } set { this.varSymbol = value; } }
        public DBString Poznamka { get { return this.poznamka; } set { this.poznamka = value; } }
        public DBGuid IdObjektu { get { return this.idObjektu; } set { this.idObjektu = value; } }
        public DBString CObjectName { get { return this.cObjectName; } set { this.cObjectName = value; } }
        public DBBool HlavniUcet { get { return this.hlavniUcet; } set { this.hlavniUcet = value; } }
        public DBGuid CMena_id { get { return this.cMena_id; } set { this.cMena_id = value; } }
        public DBDateTime PlatnostOd { get { return this.platnostOd; } set { this.platnostOd = value; } }
        public DBDateTime PlatnostDo { get { return this.platnostDo; } set { this.platnostDo = value; } }
    }
}
