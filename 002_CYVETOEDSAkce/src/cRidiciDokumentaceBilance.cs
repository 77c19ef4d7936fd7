/*
 * Maps one row of the _eRidiciDokumentaceBilance data object to an entity whose fields are
 * DBString, DBInt, DBDecimal and DBGuid wrappers. Loading goes through
 * FillPropertiesFromDataRowAfterLoadMDA, which copies each named DataRow column into its field.
 * Saving goes through FillDataRowFromPropertiesBeforeSaveMDA, which writes every field back except
 * hashbyteCol. The public properties guard the fields with per-column read checks, returning an
 * AccessDeny sentinel on a denied read, and all except HashbyteCol also check writes, throwing
 * OnlyInformationException on a denied change. Static helpers build a temporary instance for a
 * given sId and pass a SQL where clause to the inherited query methods; the clause is given
 * directly or translated from a LINQ expression. After the base save or delete completes,
 * ZmenVerzi is called with "_eKodyRaLimityDD".
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using System.ServiceModel;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETODataProviderParameters = CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters;
using CYVETO.Sys.SQLUtils;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
       /// <summary>
       /// Marked serializable, so under formatter-based serialization every field type declared
       /// below must also be serializable, or serializing an instance throws.
       /// </summary>
       [System.SerializableAttribute()]
    public class cRidiciDokumentaceBilance : cIsprofinCommunication
    {
        /// <summary>
        /// Each field's name is used in three places: as the DataRow column name on load, as the
        /// column name on save, and as the key passed to IsAccessRead and IsAccessWrite. Renaming a
        /// field therefore means changing every string that repeats it.
        /// </summary>
        DBString kodRadku;
        DBString nazevRadku;
        DBInt rok;
        /// <summary>
        /// The amount fields are independent columns and no setter derives one from another.
        /// Changing castkaPredR_1, for instance, leaves castkaPredR_1Skutecne and
        /// castkaPredR_1Vyhovuje untouched until the caller sets them too.
        /// </summary>
        DBDecimal castkaPredR_1;
        DBDecimal castkaPredR_1Skutecne;
        /// <summary>
        /// The Vyhovuje fields are DBString, not a boolean wrapper, so whatever text the column
        /// holds is kept as loaded and saved back as is.
        /// </summary>
        DBString castkaPredR_1Vyhovuje;
        DBDecimal castkaR_1;
        DBDecimal castkaR_1Skutecne;
        DBString castkaR_1Vyhovuje;
        DBDecimal castkaR;
        DBDecimal castkaSkutecnostR;
        DBDecimal castkaRSkutecne;
        DBString castkaRVyhovuje;
        DBDecimal castkaR1;
        DBDecimal castkaR1Skutecne;
        DBString castkaR1Vyhovuje;
        DBDecimal castkaR2;
        DBDecimal castkaR3;
        DBDecimal castkaR4;
        DBDecimal castkaR5;
        DBDecimal castkaPoR5;
        DBDecimal castkaPoR3;
        DBDecimal castkaPoR1;
        DBDecimal castkaPoR1Skutecne;
        DBString castkaPoR1Vyhovuje;
        DBDecimal castkaCelkem;
        DBDecimal castkaCelkemSkutecne;
        DBString castkaCelkemVyhovuje;
        DBString zavaznost;
        /// <summary>
        /// minHodnota and maxHodnota are stored as given; nothing in this class compares them with
        /// each other or with any amount.
        /// </summary>
        DBDecimal minHodnota;
        DBDecimal maxHodnota;
        DBString kodDruhoveTrideni;
        DBString ucelovyZnak;
        DBString spolufinancovani;
        /// <summary>
        /// mena and kurz are plain columns; this class multiplies nothing by kurz and converts no
        /// amount between currencies.
        /// </summary>
        DBString mena;
        DBDecimal kurz;
        DBString zobrazeniVKc;
        /// <summary>
        /// The _id fields hold GUID references. The matching code text fields, such as kodUcel for
        /// cRSPKodyUcel_id, are separate columns, and setting one of a pair does not update the
        /// other.
        /// </summary>
        DBGuid eRidiciDokumentace_id;
        DBGuid eKodyRadku_id;
        DBGuid eBilance_id;
        /// <summary>
        /// hashbyteCol is filled on load but never written back on save, and its property below has
        /// only a getter, so from this class it is read-only.
        /// </summary>
        DBString hashbyteCol;
        DBGuid cRSPKodyUcel_id;
        DBGuid cRSPKodyZdroj_id;
        DBGuid eKodyOdvetvoveTrideni_id;
        DBGuid eKodyDruhoveTrideni_id;
        DBGuid eKodyUcelovyZnak_id;
        DBString kodUcel;
        DBString kodZdroj;
        DBString kodOdvetvoveTrideni;
        DBDecimal castkaAktualniR;

        /// <summary>
        /// The base save runs first. If it throws, ZmenVerzi for "_eKodyRaLimityDD" is skipped;
        /// moving the call above base would run it even when the save fails.
        /// </summary>
        protected override void ServerSaveMDA()
        {
            base.ServerSaveMDA();
            CYVETO.CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }

        /// <summary>
        /// Same order as ServerSaveMDA: the row named by guid goes to the base delete, then
        /// ZmenVerzi runs with the same key, so both saves and deletes reach that call.
        /// </summary>
        public override void ServerDelete(string guid)
        {
            base.ServerDelete(guid);
            CYVETO.CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }
        /// <summary>
        /// Private, so code outside the class can only construct an instance through the sId
        /// overload; here the fields keep their type defaults.
        /// </summary>
        private cRidiciDokumentaceBilance()
        {

        }
        /// <summary>
        /// Passes sId to the base. Every static helper below creates its temporary instance this
        /// way, so each query runs for the sId the caller supplied.
        /// </summary>
        public cRidiciDokumentaceBilance(DBGuid sId) : base(sId) { }
        /// <summary>
        /// Names the data object for queries. GetRecordsCount passes this string to the count call,
        /// so it must name the object that holds the columns read and written below.
        /// </summary>
        public override string SQLObjectName { get { return "_eRidiciDokumentaceBilance"; } }
        /// <summary>
        /// Exposes the inherited SetPropertiesFromDataRow with this class's Properties enum as the
        /// selector type, so a caller can pass, for example, Properties.Rok and Properties.CastkaR.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }
        /// <summary>
        /// Reads each column by name, calls ToString on the cell and casts the string to the
        /// field's wrapper type; DBNull.ToString returns an empty string, so a null cell reaches
        /// the cast as empty text. A column missing from dr makes the DataRow indexer throw
        /// ArgumentException, so the row must carry all fifty names used here. Fields are assigned
        /// directly, so no write check applies during a load.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
           kodRadku = (DBString)dr["kodRadku"].ToString();
           nazevRadku = (DBString)dr["nazevRadku"].ToString();
           rok = (DBInt)dr["rok"].ToString();
           castkaPredR_1 = (DBDecimal)dr["castkaPredR_1"].ToString();
           castkaPredR_1Skutecne = (DBDecimal)dr["castkaPredR_1Skutecne"].ToString();
           castkaPredR_1Vyhovuje = (DBString)dr["castkaPredR_1Vyhovuje"].ToString();
           castkaR_1 = (DBDecimal)dr["castkaR_1"].ToString();
           castkaR_1Skutecne = (DBDecimal)dr["castkaR_1Skutecne"].ToString();
           castkaR_1Vyhovuje = (DBString)dr["castkaR_1Vyhovuje"].ToString();
           castkaR = (DBDecimal)dr["castkaR"].ToString();
           castkaSkutecnostR = (DBDecimal)dr["castkaSkutecnostR"].ToString();
           castkaRSkutecne = (DBDecimal)dr["castkaRSkutecne"].ToString();
           castkaRVyhovuje = (DBString)dr["castkaRVyhovuje"].ToString();
           castkaR1 = (DBDecimal)dr["castkaR1"].ToString();
           castkaR1Skutecne = (DBDecimal)dr["castkaR1Skutecne"].ToString();
           castkaR1Vyhovuje = (DBString)dr["castkaR1Vyhovuje"].ToString();
           castkaR2 = (DBDecimal)dr["castkaR2"].ToString();
           castkaR3 = (DBDecimal)dr["castkaR3"].ToString();
           castkaR4 = (DBDecimal)dr["castkaR4"].ToString();
           castkaR5 = (DBDecimal)dr["castkaR5"].ToString();
           castkaPoR5 = (DBDecimal)dr["castkaPoR5"].ToString();
           castkaPoR3 = (DBDecimal)dr["castkaPoR3"].ToString();
           castkaPoR1 = (DBDecimal)dr["castkaPoR1"].ToString();
           castkaPoR1Skutecne = (DBDecimal)dr["castkaPoR1Skutecne"].ToString();
           castkaPoR1Vyhovuje = (DBString)dr["castkaPoR1Vyhovuje"].ToString();
           castkaCelkem = (DBDecimal)dr["castkaCelkem"].ToString();
           castkaCelkemSkutecne = (DBDecimal)dr["castkaCelkemSkutecne"].ToString();
           castkaCelkemVyhovuje = (DBString)dr["castkaCelkemVyhovuje"].ToString();
           zavaznost = (DBString)dr["zavaznost"].ToString();
           minHodnota = (DBDecimal)dr["minHodnota"].ToString();
           maxHodnota = (DBDecimal)dr["maxHodnota"].ToString();
           kodDruhoveTrideni = (DBString)dr["kodDruhoveTrideni"].ToString();
           ucelovyZnak = (DBString)dr["ucelovyZnak"].ToString();
           spolufinancovani = (DBString)dr["spolufinancovani"].ToString();
           mena = (DBString)dr["mena"].ToString();
           kurz = (DBDecimal)dr["kurz"].ToString();
           zobrazeniVKc = (DBString)dr["zobrazeniVKc"].ToString();
           // GUID columns also go through ToString, so the DBGuid cast receives the GUID's text
           // form rather than a Guid value.
           eRidiciDokumentace_id = (DBGuid)dr["eRidiciDokumentace_id"].ToString();
           eKodyRadku_id = (DBGuid)dr["eKodyRadku_id"].ToString();
           eBilance_id = (DBGuid)dr["eBilance_id"].ToString();
           // hashbyteCol is loaded like any other column; it is the one field that the save method
           // below does not write back.
           hashbyteCol = (DBString)dr["hashbyteCol"].ToString();
           cRSPKodyUcel_id = (DBGuid)dr["cRSPKodyUcel_id"].ToString();
           cRSPKodyZdroj_id = (DBGuid)dr["cRSPKodyZdroj_id"].ToString();
           eKodyOdvetvoveTrideni_id = (DBGuid)dr["eKodyOdvetvoveTrideni_id"].ToString();
           eKodyDruhoveTrideni_id = (DBGuid)dr["eKodyDruhoveTrideni_id"].ToString();
           eKodyUcelovyZnak_id = (DBGuid)dr["eKodyUcelovyZnak_id"].ToString();
           kodUcel = (DBString)dr["kodUcel"].ToString();
           kodZdroj = (DBString)dr["kodZdroj"].ToString();
           kodOdvetvoveTrideni = (DBString)dr["kodOdvetvoveTrideni"].ToString();
           // Last column read. The fifty reads here and the forty-nine writes in the save method
           // differ only by hashbyteCol, so a new column needs a line in both methods.
           castkaAktualniR = (DBDecimal)dr["castkaAktualniR"].ToString();
        }
        /// <summary>
        /// Writes each field's Value into the matching column. It reads the private fields
        /// directly, so no IsAccessRead check applies and a property the caller cannot read still
        /// saves its loaded value. hashbyteCol is skipped, so that column of dr keeps whatever it
        /// held before.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {           
            dr["kodRadku"] = kodRadku.Value;
            dr["nazevRadku"] = nazevRadku.Value;
            dr["rok"] = rok.Value;
            dr["castkaPredR_1"] = castkaPredR_1.Value;
            dr["castkaPredR_1Skutecne"] = castkaPredR_1Skutecne.Value;
            dr["castkaPredR_1Vyhovuje"] = castkaPredR_1Vyhovuje.Value;
            dr["castkaR_1"] = castkaR_1.Value;
            dr["castkaR_1Skutecne"] = castkaR_1Skutecne.Value;
            dr["castkaR_1Vyhovuje"] = castkaR_1Vyhovuje.Value;
            dr["castkaR"] = castkaR.Value;
            dr["castkaSkutecnostR"] = castkaSkutecnostR.Value;
            dr["castkaRSkutecne"] = castkaRSkutecne.Value;
            dr["castkaRVyhovuje"] = castkaRVyhovuje.Value;
            dr["castkaR1"] = castkaR1.Value;
            dr["castkaR1Skutecne"] = castkaR1Skutecne.Value;
            dr["castkaR1Vyhovuje"] = castkaR1Vyhovuje.Value;
            dr["castkaR2"] = castkaR2.Value;
            dr["castkaR3"] = castkaR3.Value;
            dr["castkaR4"] = castkaR4.Value;
            dr["castkaR5"] = castkaR5.Value;
            dr["castkaPoR5"] = castkaPoR5.Value;
            dr["castkaPoR3"] = castkaPoR3.Value;
            dr["castkaPoR1"] = castkaPoR1.Value;
            dr["castkaPoR1Skutecne"] = castkaPoR1Skutecne.Value;
            dr["castkaPoR1Vyhovuje"] = castkaPoR1Vyhovuje.Value;
            // castkaCelkem is written exactly as stored; no total is recomputed from the yearly
            // amounts before the save.
            dr["castkaCelkem"] = castkaCelkem.Value;
            dr["castkaCelkemSkutecne"] = castkaCelkemSkutecne.Value;
            dr["castkaCelkemVyhovuje"] = castkaCelkemVyhovuje.Value;
            dr["zavaznost"] = zavaznost.Value;
            dr["minHodnota"] = minHodnota.Value;
            dr["maxHodnota"] = maxHodnota.Value;
            dr["kodDruhoveTrideni"] = kodDruhoveTrideni.Value;
            dr["ucelovyZnak"] = ucelovyZnak.Value;
            dr["spolufinancovani"] = spolufinancovani.Value;
            dr["mena"] = mena.Value;
            dr["kurz"] = kurz.Value;
            dr["zobrazeniVKc"] = zobrazeniVKc.Value;
            dr["eRidiciDokumentace_id"] = eRidiciDokumentace_id.Value;
            dr["eKodyRadku_id"] = eKodyRadku_id.Value;
            // Unlike the load order, no hashbyteCol assignment follows eBilance_id here, which
            // leaves the hash column of the row as it was.
            dr["eBilance_id"] = eBilance_id.Value;
            dr["cRSPKodyUcel_id"] = cRSPKodyUcel_id.Value;
            dr["cRSPKodyZdroj_id"] = cRSPKodyZdroj_id.Value;
            dr["eKodyOdvetvoveTrideni_id"] = eKodyOdvetvoveTrideni_id.Value;
            dr["eKodyDruhoveTrideni_id"] = eKodyDruhoveTrideni_id.Value;
            dr["eKodyUcelovyZnak_id"] = eKodyUcelovyZnak_id.Value;
            dr["kodUcel"] = kodUcel.Value;
            dr["kodZdroj"] = kodZdroj.Value;
            dr["kodOdvetvoveTrideni"] = kodOdvetvoveTrideni.Value;
            // Last written column. A column added to the class but left out here would be loaded
            // and never saved; one added here but not in the load method would be saved from its
            // default.
            dr["castkaAktualniR"] = castkaAktualniR.Value;
        }
        public override bool JeToModelovanyObjekt { get { return true; } }
        /// <summary>
        /// Vrací seznam objektů daného typu na požadovaném serveru se zadanou where klausulí               
        /// </summary>
        public static List<cRidiciDokumentaceBilance> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {            
            // The temporary instance carries sId into the generic call, whose result is typed as a
            // list of cRidiciDokumentaceBilance.
            return (new cRidiciDokumentaceBilance(sId)).LoadToList<cRidiciDokumentaceBilance>(_where, _addp);            
        }
        /// <summary>
        /// Translates expression into SQL text with GetSQLWhere, which also receives sId, then runs
        /// the same generic load as the string overload. The two overloads differ only in how the
        /// where text is produced.
        /// </summary>
        public static List<cRidiciDokumentaceBilance> LoadToList(DBGuid sId, Expression<Func<cRidiciDokumentaceBilance, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cRidiciDokumentaceBilance(sId)).LoadToList<cRidiciDokumentaceBilance>(_where, _addp);
        }
        /// <summary>
        /// Builds the where text the same way, then counts rows of SQLObjectName through
        /// GetResultRowCountFromDataStoreViaSelectCountParametr instead of loading them as
        /// entities.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cRidiciDokumentaceBilance, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // A fresh instance is built here only to read SQLObjectName; sId, the where text and
            // parameters go to the count call.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRidiciDokumentaceBilance(sId).SQLObjectName, sId, _where, parameters);
        }
        ///Vrací true, pokud existuje vyhovující alespoň jeden záznam
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cRidiciDokumentaceBilance, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Reuses GetRecordsCount: a count of 0 gives false, and 1 or more gives true.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        /// <summary>
        /// Vrací null pokud nenalezne žádný záznam, v případě, že existuje > 1 záznamů vyvolá MessageboxException.
        /// </summary>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud obsahuje hodnotu, vyhodí v případě, že existuje více než 1 záznamu MessageBoxException s tímto textem jinak '??? vice nez 1 zaznam!'</param>
        public static cRidiciDokumentaceBilance GetSingleOrNull(DBGuid sId, Expression<Func<cRidiciDokumentaceBilance, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Same translation step as the other helpers;
            // textProViceZaznamuOnlyMessageBoxException is forwarded as given, null included.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cRidiciDokumentaceBilance(sId)).GetSingleOrNull<cRidiciDokumentaceBilance>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        /// <summary>
        /// Vraci na nalezeny radek, tim je to striktni a vola to MessageboxException(Framework) pokud sql vraci 0 nebo vice nez 1 radek
        /// se specifikovanym textem u nenalezeni nebo s defaultnim textem u prile radku
        ///<params>
        ///textProNullOnlyMessageBoxException - pokud pole nema obsah, vraci defaultni text
        ///textProViceZaznamuOnlyMessageBoxException - pokud pole nema obsah, vraci defaultni text
        ///</params>
        /// </summary>
        public static cRidiciDokumentaceBilance GetSingle(DBGuid sId, Expression<Func<cRidiciDokumentaceBilance, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Translates the expression as GetSingleOrNull does, but forwards both message texts
            // to the inherited strict GetSingle.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cRidiciDokumentaceBilance(sId)).GetSingle<cRidiciDokumentaceBilance>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        /// <summary>
        /// Builds a new one-item list naming HashbyteCol on every read, so a caller that changes
        /// the returned list does not affect later reads.
        /// </summary>
        public override List<string> OnlySelectColumns { get { return new List<string> { "HashbyteCol" }; } }
        /// <summary>
        /// The pattern shared by the properties below: the getter returns the field only with read
        /// access, and otherwise returns the AccessDeny sentinel of the field's type. Except on
        /// HashbyteCol, the setter throws OnlyInformationException only when write access is
        /// missing, the new value is not AccessDeny and it differs from the stored field; it stores
        /// the value only with write access.
        /// </summary>
        public DBString KodRadku
        {
            set
            {
                // Example without write access and a stored value of "A": setting "A" or
                // DBString.AccessDeny passes silently and changes nothing, while setting "B"
                // throws. With write access the whole condition is false.
                if (!IsAccessWrite("kodRadku") && value != DBString.AccessDeny && !kodRadku.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/kodRadku)");
                // The access check is repeated so that the silent cases above, which pass without
                // write access, still skip the assignment.
                if (IsAccessWrite("kodRadku")) kodRadku = value;
            }
            get
            {
                // Without read access a caller gets DBString.AccessDeny instead of the stored
                // code. Assigning that result back to KodRadku is one of the silent setter cases,
                // so a read-then-write copy does not throw.
                if (IsAccessRead("kodRadku")) return kodRadku;
                else return DBString.AccessDeny;
            }
        }
        public DBString NazevRadku
        {
            set
            {
                // The comparison is against the private field, not the getter, so the equality
                // test sees the stored name even when the caller lacks read access.
                if (!IsAccessWrite("nazevRadku") && value != DBString.AccessDeny && !nazevRadku.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/nazevRadku)");
                if (IsAccessWrite("nazevRadku")) nazevRadku = value;
            }
            get
            {
                if (IsAccessRead("nazevRadku")) return nazevRadku;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// Rok uses DBInt, so both the denied-read result and the sentinel the setter lets through
        /// are DBInt.AccessDeny; the access key is the lowercase field name rok.
        /// </summary>
        public DBInt Rok
        {
            set
            {
                if (!IsAccessWrite("rok") && value != DBInt.AccessDeny && !rok.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/rok)");
                // With write access any value is stored, DBInt.AccessDeny included; nothing on
                // this path filters the sentinel out.
                if (IsAccessWrite("rok")) rok = value;
            }
            get
            {
                if (IsAccessRead("rok")) return rok;
                else return DBInt.AccessDeny;
            }
        }
        /// <summary>
        /// The field name appears several times in the setter (access key, field reads, message
        /// text) and twice in the getter. A property copied from this one must change every
        /// occurrence, or it would check or set the wrong column.
        /// </summary>
        public DBDecimal CastkaPredR_1
        {
            set
            {
                // The message carries the prefix isp_eRidiciDokumentaceBilance and the field name,
                // which identifies the refused column to whoever sees it.
                if (!IsAccessWrite("castkaPredR_1") && value != DBDecimal.AccessDeny && !castkaPredR_1.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaPredR_1)");
                if (IsAccessWrite("castkaPredR_1")) castkaPredR_1 = value;
            }
            get
            {
                if (IsAccessRead("castkaPredR_1")) return castkaPredR_1;
                else return DBDecimal.AccessDeny;
            }
        }
        /// <summary>
        /// Uses its own access key, separate from CastkaPredR_1, so a caller may be allowed to read
        /// or write one of the two and not the other.
        /// </summary>
        public DBDecimal CastkaPredR_1Skutecne
        {
            set
            {
                if (!IsAccessWrite("castkaPredR_1Skutecne") && value != DBDecimal.AccessDeny && !castkaPredR_1Skutecne.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaPredR_1Skutecne)");
                if (IsAccessWrite("castkaPredR_1Skutecne")) castkaPredR_1Skutecne = value;
            }
            get
            {
                if (IsAccessRead("castkaPredR_1Skutecne")) return castkaPredR_1Skutecne;
                else return DBDecimal.AccessDeny;
            }
        }
        /// <summary>
        /// DBString-typed like the codes, so its sentinel is DBString.AccessDeny even though it
        /// sits among decimal amounts.
        /// </summary>
        public DBString CastkaPredR_1Vyhovuje
        {
            set
            {
                if (!IsAccessWrite("castkaPredR_1Vyhovuje") && value != DBString.AccessDeny && !castkaPredR_1Vyhovuje.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaPredR_1Vyhovuje)");
                if (IsAccessWrite("castkaPredR_1Vyhovuje")) castkaPredR_1Vyhovuje = value;
            }
            get
            {
                if (IsAccessRead("castkaPredR_1Vyhovuje")) return castkaPredR_1Vyhovuje;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// Setting CastkaR_1 does not touch CastkaR_1Skutecne or CastkaR_1Vyhovuje; each of the
        /// three has its own check and field.
        /// </summary>
        public DBDecimal CastkaR_1
        {
            set
            {
                if (!IsAccessWrite("castkaR_1") && value != DBDecimal.AccessDeny && !castkaR_1.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaR_1)");
                if (IsAccessWrite("castkaR_1")) castkaR_1 = value;
            }
            get
            {
                if (IsAccessRead("castkaR_1")) return castkaR_1;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBDecimal CastkaR_1Skutecne
        {
            set
            {
                if (!IsAccessWrite("castkaR_1Skutecne") && value != DBDecimal.AccessDeny && !castkaR_1Skutecne.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaR_1Skutecne)");
                if (IsAccessWrite("castkaR_1Skutecne")) castkaR_1Skutecne = value;
            }
            get
            {
                if (IsAccessRead("castkaR_1Skutecne")) return castkaR_1Skutecne;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBString CastkaR_1Vyhovuje
        {
            set
            {
                if (!IsAccessWrite("castkaR_1Vyhovuje") && value != DBString.AccessDeny && !castkaR_1Vyhovuje.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaR_1Vyhovuje)");
                if (IsAccessWrite("castkaR_1Vyhovuje")) castkaR_1Vyhovuje = value;
            }
            get
            {
                if (IsAccessRead("castkaR_1Vyhovuje")) return castkaR_1Vyhovuje;
                else return DBString.AccessDeny;
            }
        }
        public DBDecimal CastkaR
        {
            set
            {
                if (!IsAccessWrite("castkaR") && value != DBDecimal.AccessDeny && !castkaR.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaR)");
                if (IsAccessWrite("castkaR")) castkaR = value;
            }
            get
            {
                if (IsAccessRead("castkaR")) return castkaR;
                else return DBDecimal.AccessDeny;
            }
        }
        /// <summary>
        /// CastkaR, CastkaSkutecnostR and CastkaRSkutecne are three distinct decimal columns with
        /// three access keys. CastkaSkutecnostR has no counterpart for any other year in this
        /// class.
        /// </summary>
        public DBDecimal CastkaSkutecnostR
        {
            set
            {
                if (!IsAccessWrite("castkaSkutecnostR") && value != DBDecimal.AccessDeny && !castkaSkutecnostR.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaSkutecnostR)");
                if (IsAccessWrite("castkaSkutecnostR")) castkaSkutecnostR = value;
            }
            get
            {
                if (IsAccessRead("castkaSkutecnostR")) return castkaSkutecnostR;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBDecimal CastkaRSkutecne
        {
            set
            {
                if (!IsAccessWrite("castkaRSkutecne") && value != DBDecimal.AccessDeny && !castkaRSkutecne.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaRSkutecne)");
                if (IsAccessWrite("castkaRSkutecne")) castkaRSkutecne = value;
            }
            get
            {
                if (IsAccessRead("castkaRSkutecne")) return castkaRSkutecne;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBString CastkaRVyhovuje
        {
            set
            {
                if (!IsAccessWrite("castkaRVyhovuje") && value != DBString.AccessDeny && !castkaRVyhovuje.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaRVyhovuje)");
                if (IsAccessWrite("castkaRVyhovuje")) castkaRVyhovuje = value;
            }
            get
            {
                if (IsAccessRead("castkaRVyhovuje")) return castkaRVyhovuje;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// Among CastkaR1 to CastkaR5, only CastkaR1 has Skutecne and Vyhovuje partners; the others
        /// are single amounts.
        /// </summary>
        public DBDecimal CastkaR1
        {
            set
            {
                if (!IsAccessWrite("castkaR1") && value != DBDecimal.AccessDeny && !castkaR1.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaR1)");
                if (IsAccessWrite("castkaR1")) castkaR1 = value;
            }
            get
            {
                if (IsAccessRead("castkaR1")) return castkaR1;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBDecimal CastkaR1Skutecne
        {
            set
            {
                if (!IsAccessWrite("castkaR1Skutecne") && value != DBDecimal.AccessDeny && !castkaR1Skutecne.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaR1Skutecne)");
                if (IsAccessWrite("castkaR1Skutecne")) castkaR1Skutecne = value;
            }
            get
            {
                if (IsAccessRead("castkaR1Skutecne")) return castkaR1Skutecne;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBString CastkaR1Vyhovuje
        {
            set
            {
                if (!IsAccessWrite("castkaR1Vyhovuje") && value != DBString.AccessDeny && !castkaR1Vyhovuje.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaR1Vyhovuje)");
                if (IsAccessWrite("castkaR1Vyhovuje")) castkaR1Vyhovuje = value;
            }
            get
            {
                if (IsAccessRead("castkaR1Vyhovuje")) return castkaR1Vyhovuje;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// A plain amount with no partner fields; the setter does not clamp the value to MinHodnota
        /// or MaxHodnota.
        /// </summary>
        public DBDecimal CastkaR2
        {
            set
            {
                if (!IsAccessWrite("castkaR2") && value != DBDecimal.AccessDeny && !castkaR2.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaR2)");
                if (IsAccessWrite("castkaR2")) castkaR2 = value;
            }
            get
            {
                if (IsAccessRead("castkaR2")) return castkaR2;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBDecimal CastkaR3
        {
            set
            {
                if (!IsAccessWrite("castkaR3") && value != DBDecimal.AccessDeny && !castkaR3.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaR3)");
                if (IsAccessWrite("castkaR3")) castkaR3 = value;
            }
            get
            {
                if (IsAccessRead("castkaR3")) return castkaR3;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBDecimal CastkaR4
        {
            set
            {
                if (!IsAccessWrite("castkaR4") && value != DBDecimal.AccessDeny && !castkaR4.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaR4)");
                if (IsAccessWrite("castkaR4")) castkaR4 = value;
            }
            get
            {
                if (IsAccessRead("castkaR4")) return castkaR4;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBDecimal CastkaR5
        {
            set
            {
                if (!IsAccessWrite("castkaR5") && value != DBDecimal.AccessDeny && !castkaR5.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaR5)");
                if (IsAccessWrite("castkaR5")) castkaR5 = value;
            }
            get
            {
                if (IsAccessRead("castkaR5")) return castkaR5;
                else return DBDecimal.AccessDeny;
            }
        }
        /// <summary>
        /// CastkaPoR5, CastkaPoR3 and CastkaPoR1 are stored separately, and none of them is
        /// computed here from the yearly amounts.
        /// </summary>
        public DBDecimal CastkaPoR5
        {
            set
            {
                if (!IsAccessWrite("castkaPoR5") && value != DBDecimal.AccessDeny && !castkaPoR5.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaPoR5)");
                if (IsAccessWrite("castkaPoR5")) castkaPoR5 = value;
            }
            get
            {
                if (IsAccessRead("castkaPoR5")) return castkaPoR5;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBDecimal CastkaPoR3
        {
            set
            {
                if (!IsAccessWrite("castkaPoR3") && value != DBDecimal.AccessDeny && !castkaPoR3.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaPoR3)");
                if (IsAccessWrite("castkaPoR3")) castkaPoR3 = value;
            }
            get
            {
                if (IsAccessRead("castkaPoR3")) return castkaPoR3;
                else return DBDecimal.AccessDeny;
            }
        }
        /// <summary>
        /// CastkaPoR1 has Skutecne and Vyhovuje partners, like CastkaR1; CastkaPoR3 and CastkaPoR5
        /// do not.
        /// </summary>
        public DBDecimal CastkaPoR1
        {
            set
            {
                if (!IsAccessWrite("castkaPoR1") && value != DBDecimal.AccessDeny && !castkaPoR1.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaPoR1)");
                if (IsAccessWrite("castkaPoR1")) castkaPoR1 = value;
            }
            get
            {
                if (IsAccessRead("castkaPoR1")) return castkaPoR1;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBDecimal CastkaPoR1Skutecne
        {
            set
            {
                if (!IsAccessWrite("castkaPoR1Skutecne") && value != DBDecimal.AccessDeny && !castkaPoR1Skutecne.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaPoR1Skutecne)");
                if (IsAccessWrite("castkaPoR1Skutecne")) castkaPoR1Skutecne = value;
            }
            get
            {
                if (IsAccessRead("castkaPoR1Skutecne")) return castkaPoR1Skutecne;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBString CastkaPoR1Vyhovuje
        {
            set
            {
                if (!IsAccessWrite("castkaPoR1Vyhovuje") && value != DBString.AccessDeny && !castkaPoR1Vyhovuje.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaPoR1Vyhovuje)");
                if (IsAccessWrite("castkaPoR1Vyhovuje")) castkaPoR1Vyhovuje = value;
            }
            get
            {
                if (IsAccessRead("castkaPoR1Vyhovuje")) return castkaPoR1Vyhovuje;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// This class does not maintain CastkaCelkem as a sum. With CastkaR set to 100 and CastkaR1
        /// to 50 through their properties, CastkaCelkem keeps whatever value it held until it is
        /// set itself.
        /// </summary>
        public DBDecimal CastkaCelkem
        {
            set
            {
                if (!IsAccessWrite("castkaCelkem") && value != DBDecimal.AccessDeny && !castkaCelkem.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaCelkem)");
                if (IsAccessWrite("castkaCelkem")) castkaCelkem = value;
            }
            get
            {
                if (IsAccessRead("castkaCelkem")) return castkaCelkem;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBDecimal CastkaCelkemSkutecne
        {
            set
            {
                if (!IsAccessWrite("castkaCelkemSkutecne") && value != DBDecimal.AccessDeny && !castkaCelkemSkutecne.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaCelkemSkutecne)");
                if (IsAccessWrite("castkaCelkemSkutecne")) castkaCelkemSkutecne = value;
            }
            get
            {
                if (IsAccessRead("castkaCelkemSkutecne")) return castkaCelkemSkutecne;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBString CastkaCelkemVyhovuje
        {
            set
            {
                if (!IsAccessWrite("castkaCelkemVyhovuje") && value != DBString.AccessDeny && !castkaCelkemVyhovuje.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaCelkemVyhovuje)");
                if (IsAccessWrite("castkaCelkemVyhovuje")) castkaCelkemVyhovuje = value;
            }
            get
            {
                if (IsAccessRead("castkaCelkemVyhovuje")) return castkaCelkemVyhovuje;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// Held as DBString text; the setter enforces no list of allowed values, only the access
        /// rule.
        /// </summary>
        public DBString Zavaznost
        {
            set
            {
                if (!IsAccessWrite("zavaznost") && value != DBString.AccessDeny && !zavaznost.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/zavaznost)");
                if (IsAccessWrite("zavaznost")) zavaznost = value;
            }
            get
            {
                if (IsAccessRead("zavaznost")) return zavaznost;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// MinHodnota and MaxHodnota are set independently: setting MinHodnota to 10 while
        /// MaxHodnota is 5 is accepted by this class.
        /// </summary>
        public DBDecimal MinHodnota
        {
            set
            {
                if (!IsAccessWrite("minHodnota") && value != DBDecimal.AccessDeny && !minHodnota.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/minHodnota)");
                if (IsAccessWrite("minHodnota")) minHodnota = value;
            }
            get
            {
                if (IsAccessRead("minHodnota")) return minHodnota;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBDecimal MaxHodnota
        {
            set
            {
                if (!IsAccessWrite("maxHodnota") && value != DBDecimal.AccessDeny && !maxHodnota.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/maxHodnota)");
                if (IsAccessWrite("maxHodnota")) maxHodnota = value;
            }
            get
            {
                if (IsAccessRead("maxHodnota")) return maxHodnota;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBString KodDruhoveTrideni
        {
            set
            {
                if (!IsAccessWrite("kodDruhoveTrideni") && value != DBString.AccessDeny && !kodDruhoveTrideni.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/kodDruhoveTrideni)");
                if (IsAccessWrite("kodDruhoveTrideni")) kodDruhoveTrideni = value;
            }
            get
            {
                if (IsAccessRead("kodDruhoveTrideni")) return kodDruhoveTrideni;
                else return DBString.AccessDeny;
            }
        }
        public DBString UcelovyZnak
        {
            set
            {
                if (!IsAccessWrite("ucelovyZnak") && value != DBString.AccessDeny && !ucelovyZnak.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/ucelovyZnak)");
                if (IsAccessWrite("ucelovyZnak")) ucelovyZnak = value;
            }
            get
            {
                if (IsAccessRead("ucelovyZnak")) return ucelovyZnak;
                else return DBString.AccessDeny;
            }
        }
        public DBString Spolufinancovani
        {
            set
            {
                if (!IsAccessWrite("spolufinancovani") && value != DBString.AccessDeny && !spolufinancovani.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/spolufinancovani)");
                if (IsAccessWrite("spolufinancovani")) spolufinancovani = value;
            }
            get
            {
                if (IsAccessRead("spolufinancovani")) return spolufinancovani;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// Mena and Kurz are set independently; changing either one rescales no amount.
        /// </summary>
        public DBString Mena
        {
            set
            {
                if (!IsAccessWrite("mena") && value != DBString.AccessDeny && !mena.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/mena)");
                if (IsAccessWrite("mena")) mena = value;
            }
            get
            {
                if (IsAccessRead("mena")) return mena;
                else return DBString.AccessDeny;
            }
        }
        public DBDecimal Kurz
        {
            set
            {
                if (!IsAccessWrite("kurz") && value != DBDecimal.AccessDeny && !kurz.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/kurz)");
                if (IsAccessWrite("kurz")) kurz = value;
            }
            get
            {
                if (IsAccessRead("kurz")) return kurz;
                else return DBDecimal.AccessDeny;
            }
        }
        public DBString ZobrazeniVKc
        {
            set
            {
                if (!IsAccessWrite("zobrazeniVKc") && value != DBString.AccessDeny && !zobrazeniVKc.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/zobrazeniVKc)");
                if (IsAccessWrite("zobrazeniVKc")) zobrazeniVKc = value;
            }
            get
            {
                if (IsAccessRead("zobrazeniVKc")) return zobrazeniVKc;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// The GUID properties follow the same pattern, with DBGuid.AccessDeny as both the
        /// denied-read result and the value that passes the setter check without write access.
        /// </summary>
        public DBGuid ERidiciDokumentace_id
        {
            set
            {
                if (!IsAccessWrite("eRidiciDokumentace_id") && value != DBGuid.AccessDeny && !eRidiciDokumentace_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/eRidiciDokumentace_id)");
                if (IsAccessWrite("eRidiciDokumentace_id")) eRidiciDokumentace_id = value;
            }
            get
            {
                if (IsAccessRead("eRidiciDokumentace_id")) return eRidiciDokumentace_id;
                else return DBGuid.AccessDeny;
            }
        }
        public DBGuid EKodyRadku_id
        {
            set
            {
                if (!IsAccessWrite("eKodyRadku_id") && value != DBGuid.AccessDeny && !eKodyRadku_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/eKodyRadku_id)");
                if (IsAccessWrite("eKodyRadku_id")) eKodyRadku_id = value;
            }
            get
            {
                if (IsAccessRead("eKodyRadku_id")) return eKodyRadku_id;
                else return DBGuid.AccessDeny;
            }
        }
        public DBGuid EBilance_id
        {
            set
            {
                if (!IsAccessWrite("eBilance_id") && value != DBGuid.AccessDeny && !eBilance_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/eBilance_id)");
                if (IsAccessWrite("eBilance_id")) eBilance_id = value;
            }
            get
            {
                if (IsAccessRead("eBilance_id")) return eBilance_id;
                else return DBGuid.AccessDeny;
            }
        }
        /// <summary>
        /// Get-only, so the value comes only from a load. The read check still applies and returns
        /// DBString.AccessDeny when read access is missing.
        /// </summary>
        public DBString HashbyteCol
        {            
            get
            {
                if (IsAccessRead("hashbyteCol")) return hashbyteCol;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// CRSPKodyUcel_id and KodUcel are kept apart: setting the GUID leaves the code text as it
        /// was, and the save writes both exactly as stored.
        /// </summary>
        public DBGuid CRSPKodyUcel_id
        {
            set
            {
                if (!IsAccessWrite("cRSPKodyUcel_id") && value != DBGuid.AccessDeny && !cRSPKodyUcel_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/cRSPKodyUcel_id)");
                if (IsAccessWrite("cRSPKodyUcel_id")) cRSPKodyUcel_id = value;
            }
            get
            {
                if (IsAccessRead("cRSPKodyUcel_id")) return cRSPKodyUcel_id;
                else return DBGuid.AccessDeny;
            }
        }
        /// <summary>
        /// Same split for CRSPKodyZdroj_id and KodZdroj: neither setter updates the other field.
        /// </summary>
        public DBGuid CRSPKodyZdroj_id
        {
            set
            {
                if (!IsAccessWrite("cRSPKodyZdroj_id") && value != DBGuid.AccessDeny && !cRSPKodyZdroj_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/cRSPKodyZdroj_id)");
                if (IsAccessWrite("cRSPKodyZdroj_id")) cRSPKodyZdroj_id = value;
            }
            get
            {
                if (IsAccessRead("cRSPKodyZdroj_id")) return cRSPKodyZdroj_id;
                else return DBGuid.AccessDeny;
            }
        }
        /// <summary>
        /// Paired with KodOdvetvoveTrideni in the same way; the two are loaded, checked and saved
        /// independently.
        /// </summary>
        public DBGuid EKodyOdvetvoveTrideni_id
        {
            set
            {
                if (!IsAccessWrite("eKodyOdvetvoveTrideni_id") && value != DBGuid.AccessDeny && !eKodyOdvetvoveTrideni_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/eKodyOdvetvoveTrideni_id)");
                if (IsAccessWrite("eKodyOdvetvoveTrideni_id")) eKodyOdvetvoveTrideni_id = value;
            }
            get
            {
                if (IsAccessRead("eKodyOdvetvoveTrideni_id")) return eKodyOdvetvoveTrideni_id;
                else return DBGuid.AccessDeny;
            }
        }
        /// <summary>
        /// Paired with KodDruhoveTrideni; setting this GUID does not change the code text.
        /// </summary>
        public DBGuid EKodyDruhoveTrideni_id
        {
            set
            {
                if (!IsAccessWrite("eKodyDruhoveTrideni_id") && value != DBGuid.AccessDeny && !eKodyDruhoveTrideni_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/eKodyDruhoveTrideni_id)");
                if (IsAccessWrite("eKodyDruhoveTrideni_id")) eKodyDruhoveTrideni_id = value;
            }
            get
            {
                if (IsAccessRead("eKodyDruhoveTrideni_id")) return eKodyDruhoveTrideni_id;
                else return DBGuid.AccessDeny;
            }
        }
        /// <summary>
        /// Paired with UcelovyZnak; setting this GUID does not change the stored text.
        /// </summary>
        public DBGuid EKodyUcelovyZnak_id
        {
            set
            {
                if (!IsAccessWrite("eKodyUcelovyZnak_id") && value != DBGuid.AccessDeny && !eKodyUcelovyZnak_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/eKodyUcelovyZnak_id)");
                if (IsAccessWrite("eKodyUcelovyZnak_id")) eKodyUcelovyZnak_id = value;
            }
            get
            {
                if (IsAccessRead("eKodyUcelovyZnak_id")) return eKodyUcelovyZnak_id;
                else return DBGuid.AccessDeny;
            }
        }
        public DBString KodUcel
        {
            set
            {
                if (!IsAccessWrite("kodUcel") && value != DBString.AccessDeny && !kodUcel.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/kodUcel)");
                if (IsAccessWrite("kodUcel")) kodUcel = value;
            }
            get
            {
                if (IsAccessRead("kodUcel")) return kodUcel;
                else return DBString.AccessDeny;
            }
        }
        public DBString KodZdroj
        {
            set
            {
                if (!IsAccessWrite("kodZdroj") && value != DBString.AccessDeny && !kodZdroj.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/kodZdroj)");
                if (IsAccessWrite("kodZdroj")) kodZdroj = value;
            }
            get
            {
                if (IsAccessRead("kodZdroj")) return kodZdroj;
                else return DBString.AccessDeny;
            }
        }
        public DBString KodOdvetvoveTrideni
        {
            set
            {
                if (!IsAccessWrite("kodOdvetvoveTrideni") && value != DBString.AccessDeny && !kodOdvetvoveTrideni.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/kodOdvetvoveTrideni)");
                if (IsAccessWrite("kodOdvetvoveTrideni")) kodOdvetvoveTrideni = value;
            }
            get
            {
                if (IsAccessRead("kodOdvetvoveTrideni")) return kodOdvetvoveTrideni;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// Last mapped column, matching CastkaAktualniR = 50 in the enum. A column added after it
        /// needs an enum member, a field, a property and lines in both fill methods.
        /// </summary>
        public DBDecimal CastkaAktualniR
        {
            set
            {
                if (!IsAccessWrite("castkaAktualniR") && value != DBDecimal.AccessDeny && !castkaAktualniR.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilance/castkaAktualniR)");
                if (IsAccessWrite("castkaAktualniR")) castkaAktualniR = value;
            }
            get
            {
                if (IsAccessRead("castkaAktualniR")) return castkaAktualniR;
                else return DBDecimal.AccessDeny;
            }
        }
            /// <summary>
            /// Numbers follow the field declaration order from 1 to 50, and ID = 0 stands for the
            /// identifier, which has no field in this class. SetPropertiesFromDataRow takes these
            /// values, and since the numbers are explicit, a new member needs its own number.
            /// </summary>
            public enum Properties
            {
                ID = 0,
                KodRadku = 1,
                NazevRadku = 2,
                Rok = 3,
                CastkaPredR_1 = 4,
                CastkaPredR_1Skutecne = 5,
                CastkaPredR_1Vyhovuje = 6,
                CastkaR_1 = 7,
                CastkaR_1Skutecne = 8,
                CastkaR_1Vyhovuje = 9,
                CastkaR = 10,
                CastkaSkutecnostR = 11,
                CastkaRSkutecne = 12,
                CastkaRVyhovuje = 13,
                CastkaR1 = 14,
                CastkaR1Skutecne = 15,
                CastkaR1Vyhovuje = 16,
                CastkaR2 = 17,
                CastkaR3 = 18,
                CastkaR4 = 19,
                CastkaR5 = 20,
                CastkaPoR5 = 21,
                CastkaPoR3 = 22,
                CastkaPoR1 = 23,
                CastkaPoR1Skutecne = 24,
                CastkaPoR1Vyhovuje = 25,
                CastkaCelkem = 26,
                CastkaCelkemSkutecne = 27,
                CastkaCelkemVyhovuje = 28,
                Zavaznost = 29,
                MinHodnota = 30,
                MaxHodnota = 31,
                KodDruhoveTrideni = 32,
                UcelovyZnak = 33,
                Spolufinancovani = 34,
                Mena = 35,
                Kurz = 36,
                ZobrazeniVKc = 37,
                ERidiciDokumentace_id = 38,
                EKodyRadku_id = 39,
                EBilance_id = 40,
                /// <summary>
                /// Listed like the settable members, although the HashbyteCol property has no
                /// setter.
                /// </summary>
                HashbyteCol = 41,
                CRSPKodyUcel_id = 42,
                CRSPKodyZdroj_id = 43,
                EKodyOdvetvoveTrideni_id = 44,
                EKodyDruhoveTrideni_id = 45,
                EKodyUcelovyZnak_id = 46,
                KodUcel = 47,
                KodZdroj = 48,
                KodOdvetvoveTrideni = 49,
                CastkaAktualniR = 50,
           };
        }
      }
