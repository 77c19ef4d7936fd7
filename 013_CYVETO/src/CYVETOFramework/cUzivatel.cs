/*
 * Maps a cUzivatel row (login, validity dates, general-mail flag, centre id, employee id and
 * personal number) onto typed fields and back. On save it also sets aktivni and povolitZmenuHesla
 * to true while they are still null. A row without those values therefore starts active and
 * allowed to change its password, while values already present are left unchanged.
 */
using System;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Uzivatel (ucet): prihlasovaci jmeno, platnost uctu, obecna posta, stredisko, zamestnanec a osobni cislo.
    /// Heslo se uklada zvlast (cPasswordHash, cPassword); novy ucet je aktivni.
    /// </summary>
    [Serializable]
    public class cUzivatel : SmallBaseObject
    {
        private DBString login;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        private DBBool generalMail;
        private DBGuid cStredisko_id;
        private DBGuid cZamestnanec_id;
        private DBString osobniCislo;

        private cUzivatel()
        {
        }

        public cUzivatel(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cUzivatel"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Every column is read as text, so null ids and dates arrive as empty strings.
            this.login = dr["login"].ToString();
            this.platnostOd = dr["platnostOd"].ToString();
            this.platnostDo = dr["platnostDo"].ToString();
            this.generalMail = dr["generalMail"].ToString();
            this.cStredisko_id = dr["cStredisko_id"].ToString();
            this.cZamestnanec_id = dr["cZamestnanec_id"].ToString();
            this.osobniCislo = dr["osobniCislo"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["login"] = this.login.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;
            dr["generalMail"] = this.generalMail.Value;
            dr["cStredisko_id"] = this.cStredisko_id.Value;
            dr["cZamestnanec_id"] = this.cZamestnanec_id.Value;
            dr["osobniCislo"] = this.osobniCislo.Value;
            // These two columns have no field here; the row itself is checked, so only a null
            // value is replaced and an existing false stays false.
            if (dr["aktivni"] == DBNull.Value)
                dr["aktivni"] = true;
            if (dr["povolitZmenuHesla"] == DBNull.Value)
                dr["povolitZmenuHesla"] = true;
        }

        public DBString Login { get { return this.login; } set { this.login = value; } }
        public DBDateTime PlatnostOd { get { return this.platnostOd; } set { this.platnostOd = value; } }
        public DBDateTime PlatnostDo { get { return this.platnostDo; } set { this.platnostDo = value; } }
        public DBBool GeneralMail { get { return this.generalMail; } set { this.generalMail = value; } }
        public DBGuid CStredisko_id { get { return this.cStredisko_id; } set { this.cStredisko_id = value; } }
        public DBGuid CZamestnanec_id { get { return this.cZamestnanec_id; } set { this.cZamestnanec_id = value; } }
        public DBString OsobniCislo { get { return this.osobniCislo; } set { this.osobniCislo = value; } }
    }
}
