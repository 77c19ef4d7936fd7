/*
 * Maps a cSkupinaUziv row (code, name, description, valid-from and valid-to) onto typed fields and
 * back. Dates are read through their text form, so how an empty or formatted date string is
 * converted is up to DBDateTime.
 */
using System;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Skupina uzivatelu: kod, nazev, popis a platnost od-do.
    /// </summary>
    [Serializable]
    public class cSkupinaUziv : SmallBaseObject
    {
        private DBString kod;
        private DBString nazev;
        private DBString popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        private cSkupinaUziv()
        {
        }

        public cSkupinaUziv(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cSkupinaUziv"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.kod = dr["kod"].ToString();
            this.nazev = dr["nazev"].ToString();
            this.popis = dr["popis"].ToString();
            // Both validity dates are taken as stored; nothing here checks that the start comes
            // before the end.
            this.platnostOd = dr["platnostOd"].ToString();
            this.platnostDo = dr["platnostDo"].ToString();
        }

        /// <summary>
        /// Writes all five columns; the names must match those read on load.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kod"] = this.kod.Value;
            dr["nazev"] = this.nazev.Value;
            dr["popis"] = this.popis.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;
        }

        public DBString Kod { get { return this.kod; } set { this.kod = value; } }
        public DBString Nazev { get { return this.nazev; } set { this.nazev = value; } }
        public DBString Popis { get { return this.popis; } set { this.popis = value; } }
        public DBDateTime PlatnostOd { get { return this.platnostOd; } set { this.platnostOd = value; } }
        public DBDateTime PlatnostDo { get { return this.platnostDo; } set { this.platnostDo = value; } }
    }
}
