/*
 * Maps one row of the database object _eLimitPrikazRadek onto a serializable entity whose private
 * fields are typed DB wrappers, and guards every public property with per-field read and write
 * rights. Data comes in through FillPropertiesFromDataRowAfterLoadMDA, which writes the fields
 * straight from a DataRow. It goes out through FillDataRowFromPropertiesBeforeSaveMDA, which
 * copies each wrapper's Value back to the same column names. Both methods bypass the property
 * checks. Save and delete run the inherited server logic first and then change the cache version
 * stored under _eKodyRaLimityDD. The static helpers build a short-lived instance bound to a
 * session id, turn a lambda filter into an SQL where string, and pass it to the inherited list,
 * count and single-row loaders.
 */
using System;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Akce {
    /// <summary>
    /// With [Serializable], the runtime serializer includes every instance field, so a field added
    /// to this class travels with the object unless it is marked NonSerialized.
    /// </summary>
    [System.Serializable()]
    public class cLimitPrikazRadek : CYVETO.EDS.Base.cIsprofinCommunication
    {
        /// <summary>
        /// The same name is repeated in the column keys of both Fill methods and in the strings
        /// passed to IsAccessRead and IsAccessWrite. A new column therefore needs a field, a
        /// property, a Properties member and one line in each Fill method, all spelled identically.
        /// </summary>
        private CYVETO.CYVETOFramework.DBString kodRadku;
        private CYVETO.CYVETOFramework.DBString nazevRadku;
        private CYVETO.CYVETOFramework.DBString kodZdrojFin;
        private CYVETO.CYVETOFramework.DBString nazevZdrojFin;
        private CYVETO.CYVETOFramework.DBString formRadku;
        private CYVETO.CYVETOFramework.DBString kodDruhoveTrideni;
        private CYVETO.CYVETOFramework.DBString spolufinancovani;
        private CYVETO.CYVETOFramework.DBString ucelovyZnak;
        /// <summary>
        /// castka, uvolneno, celkem and uvolnenoLimitPrikaz are independent DBDecimal columns.
        /// Nothing in this class computes one from another or checks that they agree, so any
        /// relation between them must be kept by the code that sets them.
        /// </summary>
        private CYVETO.CYVETOFramework.DBDecimal castka;
        /// <summary>
        /// cerpatDo is the only date field, and poradiCerpani below is the only integer field. All
        /// other non-id fields are DBString.
        /// </summary>
        private CYVETO.CYVETOFramework.DBDateTime cerpatDo;
        private CYVETO.CYVETOFramework.DBDecimal uvolneno;
        private CYVETO.CYVETOFramework.DBDecimal celkem;
        private CYVETO.CYVETOFramework.DBDecimal uvolnenoLimitPrikaz;
        private CYVETO.CYVETOFramework.DBString poznamka;
        private CYVETO.CYVETOFramework.DBInt poradiCerpani;
        /// <summary>
        /// Each _id field holds a DBGuid that is loaded from and saved to the column of the same
        /// name. This class never resolves these keys into other objects.
        /// </summary>
        private CYVETO.CYVETOFramework.DBGuid eLimitPrikaz_id;
        private CYVETO.CYVETOFramework.DBGuid eKodyRadku_id;
        private CYVETO.CYVETOFramework.DBGuid eRidiciDokumentaceBilance_id;
        private CYVETO.CYVETOFramework.DBGuid cRSPKodyUcel_id;
        private CYVETO.CYVETOFramework.DBGuid cRSPKodyZdroj_id;
        private CYVETO.CYVETOFramework.DBGuid eKodyOdvetvoveTrideni_id;
        private CYVETO.CYVETOFramework.DBGuid eKodyDruhoveTrideni_id;
        private CYVETO.CYVETOFramework.DBGuid eKodyUcelovyZnak_id;
        /// <summary>
        /// kodUcel, kodZdroj and kodOdvetvoveTrideni sit beside the DBGuid fields with related
        /// names. The class has no logic that keeps a code in step with its id, so setting one
        /// leaves the other as it was.
        /// </summary>
        private CYVETO.CYVETOFramework.DBString kodUcel;
        private CYVETO.CYVETOFramework.DBString kodZdroj;
        private CYVETO.CYVETOFramework.DBString kodOdvetvoveTrideni;
        private CYVETO.CYVETOFramework.DBString poz;
        /// <summary>
        /// eBilance_id and eRidiciDokumentaceBilance_id are loaded and saved as two separate
        /// columns, with no link between them in this class.
        /// </summary>
        private CYVETO.CYVETOFramework.DBGuid eBilance_id;

        /// <summary>
        /// The inherited save runs first, and ZmenVerzi is called only after it returns. If the
        /// base save throws, the version under _eKodyRaLimityDD is left unchanged.
        /// </summary>
        protected override void ServerSaveMDA()
        {
            base.ServerSaveMDA();
            // The key passed here differs from SQLObjectName. Save and delete are the only two
            // places in this class that change that version, so a new path that writes these rows
            // should make the same call.
            CYVETO.CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }
        /// <summary>
        /// Delete uses the same order as save: the base delete by guid runs first, then the version
        /// change. A delete that throws therefore leaves the version as it was.
        /// </summary>
        public override void ServerDelete(string guid)
        {
            base.ServerDelete(guid);
            CYVETO.CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }
        #region Constructors
        /// <summary>
        /// Because the parameterless constructor is private, outside code cannot create an instance
        /// without a session id. Every static helper below uses the sId constructor instead.
        /// </summary>
        private cLimitPrikazRadek() : base() { }
        /// <summary>
        /// The session id is handed to the base class. Each static helper builds a fresh instance
        /// with the caller's sId for every call instead of reusing one.
        /// </summary>
        public cLimitPrikazRadek(CYVETO.CYVETOFramework.DBGuid sId) : base(sId) { }
        #endregion
        /// <summary>
        /// Název objektu v databázi
        /// </summary>
        public override string SQLObjectName
        {
            // GetRecordsCount reads this name to choose what it counts. It has to name the same
            // database object whose columns the two Fill methods read and write.
            get { return "_eLimitPrikazRadek"; }
        }
        #region Properties

        #region SpecialProperties
        /// <summary>
        /// Value of kodRadku
        /// </summary>
        public CYVETO.CYVETOFramework.DBString KodRadku
        {
            set
            {
                // The setter throws only when all three conditions hold: no write right, the value
                // is not the DBString.AccessDeny sentinel, and the value differs from the current
                // field. Example: a caller without rights reads KodRadku, gets AccessDeny, and
                // assigns it back. The second test fails, no exception is raised, and the field
                // keeps its old value. Assigning back the unchanged current value is silent in the
                // same way.
                if ((this.IsAccessWrite("kodRadku") == false) && (value != DBString.AccessDeny) && (kodRadku.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/kodRadku)"); }
                // The write right is tested again here. Without it, the assignment is skipped,
                // which covers both silent cases above. With it, the value is stored with no
                // further check.
                if (this.IsAccessWrite("kodRadku")) kodRadku = value;
            }
            // Without a read right, the getter returns the sentinel instead of the field. A caller
            // has to compare the result with DBString.AccessDeny to tell hidden data from real
            // data.
            get { if (this.IsAccessRead("kodRadku")) return kodRadku;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of nazevRadku
        /// </summary>
        public CYVETO.CYVETOFramework.DBString NazevRadku
        {
            set
            {
                // This is the same three-part test as KodRadku. The string passed to IsAccessWrite
                // is the key whose right is checked, so a misspelled key here would test a
                // different right than the one for the field being guarded.
                if ((this.IsAccessWrite("nazevRadku") == false) && (value != DBString.AccessDeny) && (nazevRadku.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/nazevRadku)"); }
                if (this.IsAccessWrite("nazevRadku")) nazevRadku = value;
            }
            // As with every getter here, reading never throws. Missing rights produce the
            // sentinel, which can then be assigned back without error.
            get { if (this.IsAccessRead("nazevRadku")) return nazevRadku;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of kodZdrojFin
        /// </summary>
        public CYVETO.CYVETOFramework.DBString KodZdrojFin
        {
            set
            {
                // The field name in the exception text matches the key passed to IsAccessWrite.
                // That lets the message identify exactly which property the rights blocked.
                if ((this.IsAccessWrite("kodZdrojFin") == false) && (value != DBString.AccessDeny) && (kodZdrojFin.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/kodZdrojFin)"); }
                if (this.IsAccessWrite("kodZdrojFin")) kodZdrojFin = value;
            }
            get { if (this.IsAccessRead("kodZdrojFin")) return kodZdrojFin;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of nazevZdrojFin
        /// </summary>
        public CYVETO.CYVETOFramework.DBString NazevZdrojFin
        {
            set
            {
                // This setter follows the same rules as KodRadku: it throws only for a real change
                // without write rights, and a sentinel or an unchanged value passes silently.
                if ((this.IsAccessWrite("nazevZdrojFin") == false) && (value != DBString.AccessDeny) && (nazevZdrojFin.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/nazevZdrojFin)"); }
                if (this.IsAccessWrite("nazevZdrojFin")) nazevZdrojFin = value;
            }
            get { if (this.IsAccessRead("nazevZdrojFin")) return nazevZdrojFin;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of formRadku
        /// </summary>
        public CYVETO.CYVETOFramework.DBString FormRadku
        {
            set
            {
                // IsAccessWrite is called twice for the same key per assignment: once in the throw
                // test and once before storing. Both calls use this key.
                if ((this.IsAccessWrite("formRadku") == false) && (value != DBString.AccessDeny) && (formRadku.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/formRadku)"); }
                if (this.IsAccessWrite("formRadku")) formRadku = value;
            }
            get { if (this.IsAccessRead("formRadku")) return formRadku;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of kodDruhoveTrideni
        /// </summary>
        public CYVETO.CYVETOFramework.DBString KodDruhoveTrideni
        {
            set
            {
                // kodDruhoveTrideni is stored independently of eKodyDruhoveTrideni_id. Passing
                // this check changes only the code string.
                if ((this.IsAccessWrite("kodDruhoveTrideni") == false) && (value != DBString.AccessDeny) && (kodDruhoveTrideni.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/kodDruhoveTrideni)"); }
                if (this.IsAccessWrite("kodDruhoveTrideni")) kodDruhoveTrideni = value;
            }
            get { if (this.IsAccessRead("kodDruhoveTrideni")) return kodDruhoveTrideni;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of spolufinancovani
        /// </summary>
        public CYVETO.CYVETOFramework.DBString Spolufinancovani
        {
            set
            {
                // Same guard as the other string properties. Only a changed value without write
                // rights throws OnlyInformationException.
                if ((this.IsAccessWrite("spolufinancovani") == false) && (value != DBString.AccessDeny) && (spolufinancovani.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/spolufinancovani)"); }
                if (this.IsAccessWrite("spolufinancovani")) spolufinancovani = value;
            }
            get { if (this.IsAccessRead("spolufinancovani")) return spolufinancovani;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of ucelovyZnak
        /// </summary>
        public CYVETO.CYVETOFramework.DBString UcelovyZnak
        {
            set
            {
                // ucelovyZnak and eKodyUcelovyZnak_id are guarded by separate keys, so a session
                // may be allowed to write one and not the other.
                if ((this.IsAccessWrite("ucelovyZnak") == false) && (value != DBString.AccessDeny) && (ucelovyZnak.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/ucelovyZnak)"); }
                if (this.IsAccessWrite("ucelovyZnak")) ucelovyZnak = value;
            }
            get { if (this.IsAccessRead("ucelovyZnak")) return ucelovyZnak;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of castka
        /// </summary>
        public CYVETO.CYVETOFramework.DBDecimal Castka
        {
            set
            {
                // Decimal properties compare with DBDecimal.AccessDeny, and their getters fall
                // back to it. Each wrapper type has its own sentinel, so the string sentinel never
                // appears here.
                if ((this.IsAccessWrite("castka") == false) && (value != DBDecimal.AccessDeny) && (castka.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/castka)"); }
                if (this.IsAccessWrite("castka")) castka = value;
            }
            get { if (this.IsAccessRead("castka")) return castka;else return DBDecimal.AccessDeny; }
        }
        /// <summary>
        /// Value of cerpatDo
        /// </summary>
        public CYVETO.CYVETOFramework.DBDateTime CerpatDo
        {
            set
            {
                // The date property uses DBDateTime.AccessDeny both as the value that may be
                // assigned without rights and as the fallback in the getter.
                if ((this.IsAccessWrite("cerpatDo") == false) && (value != DBDateTime.AccessDeny) && (cerpatDo.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/cerpatDo)"); }
                if (this.IsAccessWrite("cerpatDo")) cerpatDo = value;
            }
            get { if (this.IsAccessRead("cerpatDo")) return cerpatDo;else return DBDateTime.AccessDeny; }
        }
        /// <summary>
        /// Value of uvolneno
        /// </summary>
        public CYVETO.CYVETOFramework.DBDecimal Uvolneno
        {
            set
            {
                // uvolneno is checked under its own key, independently of uvolnenoLimitPrikaz and
                // celkem.
                if ((this.IsAccessWrite("uvolneno") == false) && (value != DBDecimal.AccessDeny) && (uvolneno.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/uvolneno)"); }
                if (this.IsAccessWrite("uvolneno")) uvolneno = value;
            }
            get { if (this.IsAccessRead("uvolneno")) return uvolneno;else return DBDecimal.AccessDeny; }
        }
        /// <summary>
        /// Value of celkem
        /// </summary>
        public CYVETO.CYVETOFramework.DBDecimal Celkem
        {
            set
            {
                // The check compares the field with the new value through Equals. Assigning an
                // equal celkem without write rights therefore does not throw.
                if ((this.IsAccessWrite("celkem") == false) && (value != DBDecimal.AccessDeny) && (celkem.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/celkem)"); }
                if (this.IsAccessWrite("celkem")) celkem = value;
            }
            get { if (this.IsAccessRead("celkem")) return celkem;else return DBDecimal.AccessDeny; }
        }
        /// <summary>
        /// Value of uvolnenoLimitPrikaz
        /// </summary>
        public CYVETO.CYVETOFramework.DBDecimal UvolnenoLimitPrikaz
        {
            set
            {
                // Same three-part test, applied to the uvolnenoLimitPrikaz key.
                if ((this.IsAccessWrite("uvolnenoLimitPrikaz") == false) && (value != DBDecimal.AccessDeny) && (uvolnenoLimitPrikaz.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/uvolnenoLimitPrikaz)"); }
                if (this.IsAccessWrite("uvolnenoLimitPrikaz")) uvolnenoLimitPrikaz = value;
            }
            get { if (this.IsAccessRead("uvolnenoLimitPrikaz")) return uvolnenoLimitPrikaz;else return DBDecimal.AccessDeny; }
        }
        /// <summary>
        /// Value of poznamka
        /// </summary>
        public CYVETO.CYVETOFramework.DBString Poznamka
        {
            set
            {
                // This setter follows the same rules as KodRadku. A caller without rights that
                // copies the object's current poznamka back is not stopped.
                if ((this.IsAccessWrite("poznamka") == false) && (value != DBString.AccessDeny) && (poznamka.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/poznamka)"); }
                if (this.IsAccessWrite("poznamka")) poznamka = value;
            }
            get { if (this.IsAccessRead("poznamka")) return poznamka;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of poradiCerpani
        /// </summary>
        public CYVETO.CYVETOFramework.DBInt PoradiCerpani
        {
            set
            {
                // The integer property uses DBInt.AccessDeny as its sentinel and fallback value.
                if ((this.IsAccessWrite("poradiCerpani") == false) && (value != DBInt.AccessDeny) && (poradiCerpani.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/poradiCerpani)"); }
                if (this.IsAccessWrite("poradiCerpani")) poradiCerpani = value;
            }
            // Without a read right, PoradiCerpani yields DBInt.AccessDeny instead of the stored
            // number.
            get { if (this.IsAccessRead("poradiCerpani")) return poradiCerpani;else return DBInt.AccessDeny; }
        }
        /// <summary>
        /// Value of eLimitPrikaz_id
        /// </summary>
        public CYVETO.CYVETOFramework.DBGuid ELimitPrikaz_id
        {
            set
            {
                // Guid properties use DBGuid.AccessDeny. The check protects only the stored key
                // and does not test whether the referenced record exists.
                if ((this.IsAccessWrite("eLimitPrikaz_id") == false) && (value != DBGuid.AccessDeny) && (eLimitPrikaz_id.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/eLimitPrikaz_id)"); }
                if (this.IsAccessWrite("eLimitPrikaz_id")) eLimitPrikaz_id = value;
            }
            get { if (this.IsAccessRead("eLimitPrikaz_id")) return eLimitPrikaz_id;else return DBGuid.AccessDeny; }
        }
        /// <summary>
        /// Value of eKodyRadku_id
        /// </summary>
        public CYVETO.CYVETOFramework.DBGuid EKodyRadku_id
        {
            set
            {
                // eKodyRadku_id and the kodRadku string are guarded under different keys.
                if ((this.IsAccessWrite("eKodyRadku_id") == false) && (value != DBGuid.AccessDeny) && (eKodyRadku_id.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/eKodyRadku_id)"); }
                if (this.IsAccessWrite("eKodyRadku_id")) eKodyRadku_id = value;
            }
            get { if (this.IsAccessRead("eKodyRadku_id")) return eKodyRadku_id;else return DBGuid.AccessDeny; }
        }
        /// <summary>
        /// Value of eRidiciDokumentaceBilance_id
        /// </summary>
        public CYVETO.CYVETOFramework.DBGuid ERidiciDokumentaceBilance_id
        {
            set
            {
                // Same rules as the other guid properties, keyed by eRidiciDokumentaceBilance_id.
                if ((this.IsAccessWrite("eRidiciDokumentaceBilance_id") == false) && (value != DBGuid.AccessDeny) && (eRidiciDokumentaceBilance_id.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/eRidiciDokumentaceBilance_id)"); }
                if (this.IsAccessWrite("eRidiciDokumentaceBilance_id")) eRidiciDokumentaceBilance_id = value;
            }
            get { if (this.IsAccessRead("eRidiciDokumentaceBilance_id")) return eRidiciDokumentaceBilance_id;else return DBGuid.AccessDeny; }
        }
        /// <summary>
        /// Value of cRSPKodyUcel_id
        /// </summary>
        public CYVETO.CYVETOFramework.DBGuid CRSPKodyUcel_id
        {
            set
            {
                // The cRSPKodyUcel_id key is checked separately from kodUcel.
                if ((this.IsAccessWrite("cRSPKodyUcel_id") == false) && (value != DBGuid.AccessDeny) && (cRSPKodyUcel_id.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/cRSPKodyUcel_id)"); }
                if (this.IsAccessWrite("cRSPKodyUcel_id")) cRSPKodyUcel_id = value;
            }
            get { if (this.IsAccessRead("cRSPKodyUcel_id")) return cRSPKodyUcel_id;else return DBGuid.AccessDeny; }
        }
        /// <summary>
        /// Value of cRSPKodyZdroj_id
        /// </summary>
        public CYVETO.CYVETOFramework.DBGuid CRSPKodyZdroj_id
        {
            set
            {
                // The cRSPKodyZdroj_id key is checked separately from kodZdroj and kodZdrojFin.
                if ((this.IsAccessWrite("cRSPKodyZdroj_id") == false) && (value != DBGuid.AccessDeny) && (cRSPKodyZdroj_id.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/cRSPKodyZdroj_id)"); }
                if (this.IsAccessWrite("cRSPKodyZdroj_id")) cRSPKodyZdroj_id = value;
            }
            get { if (this.IsAccessRead("cRSPKodyZdroj_id")) return cRSPKodyZdroj_id;else return DBGuid.AccessDeny; }
        }
        /// <summary>
        /// Value of eKodyOdvetvoveTrideni_id
        /// </summary>
        public CYVETO.CYVETOFramework.DBGuid EKodyOdvetvoveTrideni_id
        {
            set
            {
                // Same three-part test, keyed by eKodyOdvetvoveTrideni_id.
                if ((this.IsAccessWrite("eKodyOdvetvoveTrideni_id") == false) && (value != DBGuid.AccessDeny) && (eKodyOdvetvoveTrideni_id.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/eKodyOdvetvoveTrideni_id)"); }
                if (this.IsAccessWrite("eKodyOdvetvoveTrideni_id")) eKodyOdvetvoveTrideni_id = value;
            }
            get { if (this.IsAccessRead("eKodyOdvetvoveTrideni_id")) return eKodyOdvetvoveTrideni_id;else return DBGuid.AccessDeny; }
        }
        /// <summary>
        /// Value of eKodyDruhoveTrideni_id
        /// </summary>
        public CYVETO.CYVETOFramework.DBGuid EKodyDruhoveTrideni_id
        {
            set
            {
                // Same three-part test, keyed by eKodyDruhoveTrideni_id.
                if ((this.IsAccessWrite("eKodyDruhoveTrideni_id") == false) && (value != DBGuid.AccessDeny) && (eKodyDruhoveTrideni_id.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/eKodyDruhoveTrideni_id)"); }
                if (this.IsAccessWrite("eKodyDruhoveTrideni_id")) eKodyDruhoveTrideni_id = value;
            }
            get { if (this.IsAccessRead("eKodyDruhoveTrideni_id")) return eKodyDruhoveTrideni_id;else return DBGuid.AccessDeny; }
        }
        /// <summary>
        /// Value of eKodyUcelovyZnak_id
        /// </summary>
        public CYVETO.CYVETOFramework.DBGuid EKodyUcelovyZnak_id
        {
            set
            {
                // Same three-part test, keyed by eKodyUcelovyZnak_id.
                if ((this.IsAccessWrite("eKodyUcelovyZnak_id") == false) && (value != DBGuid.AccessDeny) && (eKodyUcelovyZnak_id.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/eKodyUcelovyZnak_id)"); }
                if (this.IsAccessWrite("eKodyUcelovyZnak_id")) eKodyUcelovyZnak_id = value;
            }
            get { if (this.IsAccessRead("eKodyUcelovyZnak_id")) return eKodyUcelovyZnak_id;else return DBGuid.AccessDeny; }
        }
        /// <summary>
        /// Value of kodUcel
        /// </summary>
        public CYVETO.CYVETOFramework.DBString KodUcel
        {
            set
            {
                // String code guarded by the kodUcel key. A change without rights throws, and
                // writing back the sentinel does not.
                if ((this.IsAccessWrite("kodUcel") == false) && (value != DBString.AccessDeny) && (kodUcel.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/kodUcel)"); }
                if (this.IsAccessWrite("kodUcel")) kodUcel = value;
            }
            get { if (this.IsAccessRead("kodUcel")) return kodUcel;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of kodZdroj
        /// </summary>
        public CYVETO.CYVETOFramework.DBString KodZdroj
        {
            set
            {
                // Same rules, keyed by kodZdroj.
                if ((this.IsAccessWrite("kodZdroj") == false) && (value != DBString.AccessDeny) && (kodZdroj.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/kodZdroj)"); }
                if (this.IsAccessWrite("kodZdroj")) kodZdroj = value;
            }
            get { if (this.IsAccessRead("kodZdroj")) return kodZdroj;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of kodOdvetvoveTrideni
        /// </summary>
        public CYVETO.CYVETOFramework.DBString KodOdvetvoveTrideni
        {
            set
            {
                // Same rules, keyed by kodOdvetvoveTrideni.
                if ((this.IsAccessWrite("kodOdvetvoveTrideni") == false) && (value != DBString.AccessDeny) && (kodOdvetvoveTrideni.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/kodOdvetvoveTrideni)"); }
                if (this.IsAccessWrite("kodOdvetvoveTrideni")) kodOdvetvoveTrideni = value;
            }
            get { if (this.IsAccessRead("kodOdvetvoveTrideni")) return kodOdvetvoveTrideni;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of poz
        /// </summary>
        public CYVETO.CYVETOFramework.DBString Poz
        {
            set
            {
                // Same rules, keyed by poz.
                if ((this.IsAccessWrite("poz") == false) && (value != DBString.AccessDeny) && (poz.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/poz)"); }
                if (this.IsAccessWrite("poz")) poz = value;
            }
            get { if (this.IsAccessRead("poz")) return poz;else return DBString.AccessDeny; }
        }
        /// <summary>
        /// Value of eBilance_id
        /// </summary>
        public CYVETO.CYVETOFramework.DBGuid EBilance_id
        {
            set
            {
                // This is the last guarded property. A new property should copy this pattern with
                // its own key in both the IsAccessWrite and IsAccessRead calls.
                if ((this.IsAccessWrite("eBilance_id") == false) && (value != DBGuid.AccessDeny) && (eBilance_id.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazRadek/eBilance_id)"); }
                if (this.IsAccessWrite("eBilance_id")) eBilance_id = value;
            }
            get { if (this.IsAccessRead("eBilance_id")) return eBilance_id;else return DBGuid.AccessDeny; }
        }
        #endregion SpecialProperties
        #endregion

        /// <summary>
        /// Properties lists ID first, then one member per public property in field order.
        /// SetPropertiesFromDataRow takes these members to choose which properties to refresh, so a
        /// new property also needs a member here.
        /// </summary>
        public enum Properties
        {
            /// <summary>
            /// ID
            /// </summary>
            ID,
            /// <summary>
            /// KodRadku
            /// </summary>
            KodRadku,
            /// <summary>
            /// NazevRadku
            /// </summary>
            NazevRadku,
            /// <summary>
            /// KodZdrojFin
            /// </summary>
            KodZdrojFin,
            /// <summary>
            /// NazevZdrojFin
            /// </summary>
            NazevZdrojFin,
            /// <summary>
            /// FormRadku
            /// </summary>
            FormRadku,
            /// <summary>
            /// KodDruhoveTrideni
            /// </summary>
            KodDruhoveTrideni,
            /// <summary>
            /// Spolufinancovani
            /// </summary>
            Spolufinancovani,
            /// <summary>
            /// UcelovyZnak
            /// </summary>
            UcelovyZnak,
            /// <summary>
            /// Castka
            /// </summary>
            Castka,
            /// <summary>
            /// CerpatDo
            /// </summary>
            CerpatDo,
            /// <summary>
            /// Uvolneno
            /// </summary>
            Uvolneno,
            /// <summary>
            /// Celkem
            /// </summary>
            Celkem,
            /// <summary>
            /// UvolnenoLimitPrikaz
            /// </summary>
            UvolnenoLimitPrikaz,
            /// <summary>
            /// Poznamka
            /// </summary>
            Poznamka,
            /// <summary>
            /// PoradiCerpani
            /// </summary>
            PoradiCerpani,
            /// <summary>
            /// ELimitPrikaz_id
            /// </summary>
            ELimitPrikaz_id,
            /// <summary>
            /// EKodyRadku_id
            /// </summary>
            EKodyRadku_id,
            /// <summary>
            /// ERidiciDokumentaceBilance_id
            /// </summary>
            ERidiciDokumentaceBilance_id,
            /// <summary>
            /// CRSPKodyUcel_id
            /// </summary>
            CRSPKodyUcel_id,
            /// <summary>
            /// CRSPKodyZdroj_id
            /// </summary>
            CRSPKodyZdroj_id,
            /// <summary>
            /// EKodyOdvetvoveTrideni_id
            /// </summary>
            EKodyOdvetvoveTrideni_id,
            /// <summary>
            /// EKodyDruhoveTrideni_id
            /// </summary>
            EKodyDruhoveTrideni_id,
            /// <summary>
            /// EKodyUcelovyZnak_id
            /// </summary>
            EKodyUcelovyZnak_id,
            /// <summary>
            /// KodUcel
            /// </summary>
            KodUcel,
            /// <summary>
            /// KodZdroj
            /// </summary>
            KodZdroj,
            /// <summary>
            /// KodOdvetvoveTrideni
            /// </summary>
            KodOdvetvoveTrideni,
            /// <summary>
            /// Poz
            /// </summary>
            Poz,
            /// <summary>
            /// EBilance_id
            /// </summary>
            EBilance_id,
        }

        #region DataManipulation

        /// <summary>
        /// Updates properties of object
        /// </summary>
        /// <param name="dr">DataRow with data</param>
        /// <param name="propertiesToSet">List of properties to update</param>
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params cLimitPrikazRadek.Properties[] propertiesToSet)
        {
            // The typed signature lets callers pass only members of this class's Properties enum.
            // The array is then forwarded unchanged to the base method.
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        /// <summary>
        /// Updates properties of object.
        /// </summary>
        /// <param name="dr">DataRow with data</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
        {
            // Fields are assigned directly rather than through the properties. Loading is
            // therefore not blocked by missing write rights and never raises
            // OnlyInformationException. Each column value is turned into text with ToString and
            // then converted by the DB type's explicit conversion from string. A key missing from
            // the row's table makes the DataRow indexer throw ArgumentException.
            kodRadku = (DBString)dr["kodRadku"].ToString();
            nazevRadku = (DBString)dr["nazevRadku"].ToString();
            kodZdrojFin = (DBString)dr["kodZdrojFin"].ToString();
            nazevZdrojFin = (DBString)dr["nazevZdrojFin"].ToString();
            formRadku = (DBString)dr["formRadku"].ToString();
            kodDruhoveTrideni = (DBString)dr["kodDruhoveTrideni"].ToString();
            spolufinancovani = (DBString)dr["spolufinancovani"].ToString();
            ucelovyZnak = (DBString)dr["ucelovyZnak"].ToString();
            // Decimal columns also pass through text. decimal.ToString uses the current culture,
            // and DBDecimal converts that text back.
            castka = (DBDecimal)dr["castka"].ToString();
            // The DateTime is formatted with the current culture's ToString before DBDateTime
            // parses it back, so the date makes a culture-dependent round trip through text.
            cerpatDo = (DBDateTime)dr["cerpatDo"].ToString();
            uvolneno = (DBDecimal)dr["uvolneno"].ToString();
            celkem = (DBDecimal)dr["celkem"].ToString();
            uvolnenoLimitPrikaz = (DBDecimal)dr["uvolnenoLimitPrikaz"].ToString();
            poznamka = (DBString)dr["poznamka"].ToString();
            // The integer goes through its text form before DBInt converts it.
            poradiCerpani = (DBInt)dr["poradiCerpani"].ToString();
            // Guid columns are converted from their text form by DBGuid. The order of these
            // assignments does not matter, because none of them reads another field.
            eLimitPrikaz_id = (DBGuid)dr["eLimitPrikaz_id"].ToString();
            eKodyRadku_id = (DBGuid)dr["eKodyRadku_id"].ToString();
            eRidiciDokumentaceBilance_id = (DBGuid)dr["eRidiciDokumentaceBilance_id"].ToString();
            cRSPKodyUcel_id = (DBGuid)dr["cRSPKodyUcel_id"].ToString();
            cRSPKodyZdroj_id = (DBGuid)dr["cRSPKodyZdroj_id"].ToString();
            eKodyOdvetvoveTrideni_id = (DBGuid)dr["eKodyOdvetvoveTrideni_id"].ToString();
            eKodyDruhoveTrideni_id = (DBGuid)dr["eKodyDruhoveTrideni_id"].ToString();
            eKodyUcelovyZnak_id = (DBGuid)dr["eKodyUcelovyZnak_id"].ToString();
            kodUcel = (DBString)dr["kodUcel"].ToString();
            kodZdroj = (DBString)dr["kodZdroj"].ToString();
            kodOdvetvoveTrideni = (DBString)dr["kodOdvetvoveTrideni"].ToString();
            poz = (DBString)dr["poz"].ToString();
            // This is the last column read. A new column needs a line here and a matching line in
            // the save method, using the same key.
            eBilance_id = (DBGuid)dr["eBilance_id"].ToString();
        }

        /// <summary>
        /// Save object model to DataRow.
        /// </summary>
        /// <param name="dr">DataRow</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
        {
            // Save reads the fields directly, so values are written back even for fields the
            // session cannot read. The keys must stay identical to those used on load, or the row
            // would be written under different columns than it was read from.
            dr["kodRadku"] = kodRadku.Value;
            dr["nazevRadku"] = nazevRadku.Value;
            dr["kodZdrojFin"] = kodZdrojFin.Value;
            dr["nazevZdrojFin"] = nazevZdrojFin.Value;
            dr["formRadku"] = formRadku.Value;
            dr["kodDruhoveTrideni"] = kodDruhoveTrideni.Value;
            dr["spolufinancovani"] = spolufinancovani.Value;
            dr["ucelovyZnak"] = ucelovyZnak.Value;
            // Decimal, date, integer and guid wrappers pass their Value to the DataRow, which
            // checks it against the column's DataType and throws if the value cannot be converted.
            dr["castka"] = castka.Value;
            dr["cerpatDo"] = cerpatDo.Value;
            dr["uvolneno"] = uvolneno.Value;
            dr["celkem"] = celkem.Value;
            dr["uvolnenoLimitPrikaz"] = uvolnenoLimitPrikaz.Value;
            dr["poznamka"] = poznamka.Value;
            dr["poradiCerpani"] = poradiCerpani.Value;
            dr["eLimitPrikaz_id"] = eLimitPrikaz_id.Value;
            dr["eKodyRadku_id"] = eKodyRadku_id.Value;
            dr["eRidiciDokumentaceBilance_id"] = eRidiciDokumentaceBilance_id.Value;
            dr["cRSPKodyUcel_id"] = cRSPKodyUcel_id.Value;
            dr["cRSPKodyZdroj_id"] = cRSPKodyZdroj_id.Value;
            dr["eKodyOdvetvoveTrideni_id"] = eKodyOdvetvoveTrideni_id.Value;
            dr["eKodyDruhoveTrideni_id"] = eKodyDruhoveTrideni_id.Value;
            dr["eKodyUcelovyZnak_id"] = eKodyUcelovyZnak_id.Value;
            dr["kodUcel"] = kodUcel.Value;
            dr["kodZdroj"] = kodZdroj.Value;
            dr["kodOdvetvoveTrideni"] = kodOdvetvoveTrideni.Value;
            dr["poz"] = poz.Value;
            // This is the last column written. Together with the load method, it defines the full
            // set of columns that make the round trip.
            dr["eBilance_id"] = eBilance_id.Value;
        }
        #endregion
        /// <summary>
        /// This property is fixed at true for every instance of the class.
        /// </summary>
        public override bool JeToModelovanyObjekt { get { return true; } }

        #region LoadToListMethods

        /// <summary>
        /// Returns List of cLimitPrikazRadek
        /// </summary>
        /// <returns>List of object cLimitPrikazRadek</returns>
        public static System.Collections.Generic.List<CYVETO.EDS.Akce.cLimitPrikazRadek> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, string _where = null, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // A short-lived instance bound to sId runs the inherited generic loader. _where is
            // passed on unchanged, including when it is null, and _addp carries optional provider
            // parameters.
            return new CYVETO.EDS.Akce.cLimitPrikazRadek(sId).LoadToList<CYVETO.EDS.Akce.cLimitPrikazRadek>(_where, _addp);
        }

        /// <summary>
        /// Load filtered list of objects.
        /// </summary>
        /// <param name="sId">ID session</param>
        /// <param name="expression">Expression is translates into SQl query.</param>
        public static System.Collections.Generic.List<CYVETO.EDS.Akce.cLimitPrikazRadek> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cLimitPrikazRadek, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The lambda is turned into an SQL where string using the session id before the load
            // runs. The resulting string then takes the same instance-based path as the overload
            // above.
            var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new CYVETO.EDS.Akce.cLimitPrikazRadek(sId).LoadToList<CYVETO.EDS.Akce.cLimitPrikazRadek>(where, _addp);
        }

        /// <summary>
        /// Determines the number of elements in the sequence and returns value.
        /// </summary>
        /// <param name="sId">Read more in LoadToList method.</param>
        /// <param name="expression">Read more in LoadToList method.</param>
        /// <param name="parameters">Read more in LoadToList method.</param>
        public static int GetRecordsCount(CYVETO.CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cLimitPrikazRadek, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The instance is created only to read SQLObjectName. The count comes from the data
            // store for that name, using the translated where and the optional parameters, and no
            // cLimitPrikazRadek objects are built here.
            return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new CYVETO.EDS.Akce.cLimitPrikazRadek(sId)).SQLObjectName, sId, where, parameters);
        }

        /// <summary>
        /// Returns value that indicates whether any element in the sequence satisfies a condition.
        /// </summary>
        /// <param name="sId">Read more in LoadToList method.</param>
        /// <param name="expression">Read more in LoadToList method.</param>
        /// <param name="parameters">Read more in LoadToList method.</param>
        public static bool ExistsRecords(CYVETO.CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cLimitPrikazRadek, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // This relies on the full count from GetRecordsCount. A count of one or more gives
            // true and zero gives false, so it does not stop at the first match.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Returns exactly one or null object.
        /// </summary>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text, ktery se zobrazi pri spatnem nalezeni dat. (vice)</param>
        public static CYVETO.EDS.Akce.cLimitPrikazRadek GetSingleOrNull(CYVETO.CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cLimitPrikazRadek, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // The where string is built the same way as in LoadToList. Deciding between one row,
            // none and several is left to the inherited GetSingleOrNull, and the optional text is
            // passed on for the several-rows case.
            var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new CYVETO.EDS.Akce.cLimitPrikazRadek(sId).GetSingleOrNull<CYVETO.EDS.Akce.cLimitPrikazRadek>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Returns exactly one object.
        /// </summary>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text, ktery se zobrazi pri spatnem nalezeni dat. (vice)</param>
        /// <param name="textProNullOnlyMessageBoxException">Text, ktery se zobrazi pri spatnem nalezeni dat. (null)</param>
        public static CYVETO.EDS.Akce.cLimitPrikazRadek GetSingle(CYVETO.CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cLimitPrikazRadek, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // This follows the same path as GetSingleOrNull but passes two texts, one for several
            // matches and one for none. Each unwanted outcome can therefore carry its own message.
            return new CYVETO.EDS.Akce.cLimitPrikazRadek(sId).GetSingle<CYVETO.EDS.Akce.cLimitPrikazRadek>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion
    }
}
