/*
 * Persists an ecological invoice's due date and payment method in the datumSplatnosti and uhrada
 * columns. It implements IUTParametrPredkontace through two auto properties that carry the
 * document's character and code.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.UTPodvojneUcetnictvi;

namespace CYVETO.LanbeVan.EkologickeFaktury
{
    /// <summary>
    /// Ekologicka faktura: datum splatnosti a zpusob uhrady (PU penezni ucet, DB bankovni spojeni).
    /// </summary>
    [Serializable]
    public class cEFEkologickaFaktura : SmallBaseObject, IUTParametrPredkontace
    {
        private DBDateTime datumSplatnosti;
        /// <summary>
        /// Payment method code, stored as given with no check in this class.
        /// </summary>
        private DBString uhrada;

        private cEFEkologickaFaktura()
        {
        }

        public cEFEkologickaFaktura(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cEFEkologickaFaktura"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Both columns load as text converted implicitly into DBDateTime and DBString, and save
        /// back their raw Value under the same names.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.datumSplatnosti = dr["datumSplatnosti"].ToString();
            this.uhrada = dr["uhrada"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["datumSplatnosti"] = this.datumSplatnosti.Value;
            dr["uhrada"] = this.uhrada.Value;
        }

        public DBDateTime DatumSplatnosti { get { return this.datumSplatnosti; } set { this.datumSplatnosti = value; } }
        public DBString Uhrada { get { return this.uhrada; } set { this.uhrada = value; } }

        /// <summary>
        /// Charakter a kod dokladu pro predkontaci (nastavuje je ten, kdo predkontaci sestavuje; neukladaji se).
        /// </summary>
        public UTPCharakterEnum UTPCaharakter { get; set; }
        /// <summary>
        /// Not filled by the load method, so it keeps whatever the caller set, or the enum's
        /// default value.
        /// </summary>
        public UTPKodDokladuEnum UTPKodDokladu { get; set; }
    }
}
