/*
 * Persists one SIP package file's flag that says whether it is left out of the transfer, mapping
 * the vynechatZPrenosu column to the VynechatZPrenosu property on load and save.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.ERMSSpravaElektronickychDokumentu
{
    /// <summary>
    /// Soubor (doplnujici dokument) SIP balicku ERMS: zda se vynechava z prenosu.
    /// </summary>
    [Serializable]
    public class cERMSSIPSoubor : SmallBaseObject
    {
        private DBBool vynechatZPrenosu;

        private cERMSSIPSoubor()
        {
        }

        public cERMSSIPSoubor(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cERMSSIPSoubor"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// The same column name is used in both directions; the flag is read as text and converted
        /// implicitly into DBBool, and saved back as its raw Value.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.vynechatZPrenosu = dr["vynechatZPrenosu"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["vynechatZPrenosu"] = this.vynechatZPrenosu.Value;
        }

        public DBBool VynechatZPrenosu { get { return this.vynechatZPrenosu; } set { this.vynechatZPrenosu = value; } }
    }
}
