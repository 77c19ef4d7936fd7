/*
 * Defines two persisted record classes, each mapped to the data-store object named by its
 * SQLObjectName. Loading copies row columns into private DB-typed fields through
 * FillPropertiesFromDataRowAfterLoadMDA, and saving copies them back through
 * FillDataRowFromPropertiesBeforeSaveMDA. Public properties sit between callers and those fields
 * and check IsAccessRead or IsAccessWrite per column on every access. The static query helpers
 * build a temporary instance bound to the session id, turn a lambda into an SQL where clause with
 * that same id, and delegate to the inherited generic loaders. The first class also validates its
 * e-mail in CheckBeforeSave before a save.
 */
namespace CYVETO.EDS.Ciselniky
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using CYVETO.CYVETOFramework;
    using CYVETO.CYVETOFramework.Exceptions;
    using CYVETODataProviderParameters = CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters;
    using CYVETO.Sys;
    using CYVETO.Sys.SQLUtils;
    using CYVETO.EDS.Base;

    [Serializable]
    public class cKodyPoskytovatelOsoba : cIsprofinCommunication
    {
        private DBString utvar;
        private DBString schvalil;
        private DBString funkce;
        private DBString vypracoval;
        private DBString email;
        private DBString telefon;
        private DBGuid eKodyPoskytovatel_id;
        private DBInt unqCheckSum;

        /// <summary>
        /// Runs the inherited checks first, then adds the e-mail format check, so a base failure is
        /// reported before an e-mail failure. A null e-mail is allowed and skips the pattern test.
        /// </summary>
        public override void CheckBeforeSave()
        {
            base.CheckBeforeSave();
            if (!email.IsNull)
            {
                if (!testEmailRegex(email.ToString()))
                    throw new OnlyMessageBoxException($"E-mail {email.ToString()} není platná adresa.");
            }
        }

        private bool testEmailRegex(string _emailAddress)
        {
            string patternEmail = @"^[^@]+@([-\w]+\.)+[A-Za-z]{2,4}$";
            System.Text.RegularExpressions.Regex regexEmail = new System.Text.RegularExpressions.Regex(patternEmail);
            return regexEmail.IsMatch(_emailAddress);
        }

        /// <summary>
        /// Only code inside the class can use this constructor. Outside callers must supply the
        /// session id.
        /// </summary>
        private cKodyPoskytovatelOsoba()
        {
        }

        public cKodyPoskytovatelOsoba(DBGuid sId)
            : base(sId)
        {
        }        

        public override string SQLObjectName
        {
            get { return "_eKodyPoskytovatelOsoba"; }
        }

        public enum Properties
        {
            ID,
            Utvar,
            Schvalil,
            Funkce,
            Vypracoval,
            Email,
            Telefon,
            EKodyPoskytovatel_id,
            UnqCheckSum,
        }

        /// <summary>
        /// The typed params array limits the callers to this class's own Properties values before
        /// they reach the untyped base method.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params cKodyPoskytovatelOsoba.Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        /// <summary>
        /// Each column goes through ToString and is then cast to the DB type, so the column names
        /// here must match the data-store object exactly. unqCheckSum is read here but is not
        /// written back in the save method below.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            utvar = (DBString)dr["utvar"].ToString();
            schvalil = (DBString)dr["schvalil"].ToString();
            funkce = (DBString)dr["funkce"].ToString();
            vypracoval = (DBString)dr["vypracoval"].ToString();
            email = (DBString)dr["email"].ToString();
            telefon = (DBString)dr["telefon"].ToString();
            eKodyPoskytovatel_id = (DBGuid)dr["eKodyPoskytovatel_id"].ToString();
            unqCheckSum = (DBInt)dr["unqCheckSum"].ToString();
        }

        /// <summary>
        /// Writes every field except unqCheckSum, which is consistent with UnqCheckSum having only
        /// a getter. The row receives the raw .Value of each wrapper.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["utvar"] = utvar.Value;
            dr["schvalil"] = schvalil.Value;
            dr["funkce"] = funkce.Value;
            dr["vypracoval"] = vypracoval.Value;
            dr["email"] = email.Value;
            dr["telefon"] = telefon.Value;
            dr["eKodyPoskytovatel_id"] = eKodyPoskytovatel_id.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Creates a throwaway instance only to reach the inherited generic loader with the right
        /// SQLObjectName and session. A null _where is passed through unchanged.
        /// </summary>
        public static List<cKodyPoskytovatelOsoba> LoadToList(
            DBGuid sId,
            string _where = null,
            CYVETODataProviderParameters _addp = null)
        {
            return new cKodyPoskytovatelOsoba(sId).LoadToList<cKodyPoskytovatelOsoba>(_where, _addp);
        }

        public static List<cKodyPoskytovatelOsoba> LoadToList(
            DBGuid sId,
            System.Linq.Expressions.Expression<Func<cKodyPoskytovatelOsoba, bool>> expression,
            CYVETODataProviderParameters _addp = null)
        {
            // The lambda is translated into SQL text using the same sId, so the filter and the
            // load run under one session.
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyPoskytovatelOsoba(sId).LoadToList<cKodyPoskytovatelOsoba>(sqlWhere, _addp);
        }

        /// <summary>
        /// Counts rows in the data store instead of loading them. The object name comes from a
        /// temporary instance because SQLObjectName is an instance member.
        /// </summary>
        public static int GetRecordsCount(
            DBGuid sId,
            System.Linq.Expressions.Expression<Func<cKodyPoskytovatelOsoba, bool>> expression,
            CYVETODataProviderParameters parameters = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr
                (new cKodyPoskytovatelOsoba(sId).SQLObjectName, sId, sqlWhere, parameters);
        }

        public static bool ExistsRecords(
            DBGuid sId,
            System.Linq.Expressions.Expression<Func<cKodyPoskytovatelOsoba, bool>> expression,
            CYVETODataProviderParameters parameters = null)
        {
            // Runs a full count query. Any positive count means true, so for example 0 gives false
            // and 3 gives true.
            return (GetRecordsCount(sId, expression, parameters) > 0);
        }

        /// <summary>
        /// The optional message text is passed through unchanged to the inherited GetSingleOrNull.
        /// </summary>
        public static cKodyPoskytovatelOsoba GetSingleOrNull(
            DBGuid sId,
            System.Linq.Expressions.Expression<Func<cKodyPoskytovatelOsoba, bool>> expression,
            CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyPoskytovatelOsoba(sId).GetSingleOrNull<cKodyPoskytovatelOsoba>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Passes both optional message texts through to the inherited GetSingle along with the
        /// translated filter.
        /// </summary>
        public static cKodyPoskytovatelOsoba GetSingle(
            DBGuid sId,
            System.Linq.Expressions.Expression<Func<cKodyPoskytovatelOsoba, bool>> expression,
            CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyPoskytovatelOsoba(sId).GetSingle<cKodyPoskytovatelOsoba>(
                sqlWhere,
                parameters,
                textProViceZaznamuOnlyMessageBoxException,
                textProNullOnlyMessageBoxException);
        }

        public override List<string> OnlySelectColumns
        {
            // A new list is built on every read, so a caller that changes it does not affect later
            // reads.
            get { return new List<string>(new string[] { "UnqCheckSum" }); }
        }

        public DBString Utvar
        {
            // Throws only when write access is missing, the value is not the AccessDeny sentinel,
            // and the value differs from the current field. Writing back an unchanged value, or
            // the sentinel that a denied getter returned, is silently ignored. For example, a
            // caller without read or write rights can read AccessDeny and assign it back without
            // an exception. The field changes only when write access is present.
            set
            {
                if ((DBBool)(!IsAccessWrite("utvar")) && value != DBString.AccessDeny && !utvar.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/utvar)");
                }
                if (IsAccessWrite("utvar"))
                {
                    utvar = value;
                }
            }
            get
            {
                // Without read access the getter returns the AccessDeny sentinel instead of the
                // stored value. This is why the setter exempts that sentinel.
                if (IsAccessRead("utvar")) return utvar; else return DBString.AccessDeny;
            }
        }

        public DBString Schvalil
        {
            // Uses the same write guard as Utvar: throw only on a real change without rights, and
            // store only with rights.
            set
            {
                if ((DBBool)(!IsAccessWrite("schvalil")) && value != DBString.AccessDeny && !schvalil.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/schvalil)");
                }
                if (IsAccessWrite("schvalil"))
                {
                    schvalil = value;
                }
            }
            get
            {
                if (IsAccessRead("schvalil")) return schvalil; else return DBString.AccessDeny;
            }
        }

        public DBString Funkce
        {
            // Uses the same guarded-write pattern as the other setters, checked against the
            // "funkce" column.
            set
            {
                if ((DBBool)(!IsAccessWrite("funkce")) && value != DBString.AccessDeny && !funkce.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/funkce)");
                }
                if (IsAccessWrite("funkce"))
                {
                    funkce = value;
                }
            }
            get
            {
                if (IsAccessRead("funkce")) return funkce; else return DBString.AccessDeny;
            }
        }

        public DBString Vypracoval
        {
            // Uses the same guarded-write pattern, checked against the "vypracoval" column.
            set
            {
                if ((DBBool)(!IsAccessWrite("vypracoval")) && value != DBString.AccessDeny && !vypracoval.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/vypracoval)");
                }
                if (IsAccessWrite("vypracoval"))
                {
                    vypracoval = value;
                }
            }
            get
            {
                if (IsAccessRead("vypracoval")) return vypracoval; else return DBString.AccessDeny;
            }
        }

        public DBString Email
        {
            // The format is not checked here. Any value passes the setter, and the pattern is
            // tested only in CheckBeforeSave.
            set
            {
                if ((DBBool)(!IsAccessWrite("email")) && value != DBString.AccessDeny && !email.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/email)");
                }
                if (IsAccessWrite("email"))
                {
                    email = value;
                }
            }
            get
            {
                if (IsAccessRead("email")) return email; else return DBString.AccessDeny;
            }
        }

        public DBString Telefon
        {
            // Uses the same guarded-write pattern, checked against the "telefon" column.
            set
            {
                if ((DBBool)(!IsAccessWrite("telefon")) && value != DBString.AccessDeny && !telefon.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/telefon)");
                }
                if (IsAccessWrite("telefon"))
                {
                    telefon = value;
                }
            }
            get
            {
                if (IsAccessRead("telefon")) return telefon; else return DBString.AccessDeny;
            }
        }

        public DBGuid EKodyPoskytovatel_id
        {
            // Same guard, with DBGuid.AccessDeny as the sentinel that may be written back without
            // an exception.
            set
            {
                if ((DBBool)(!IsAccessWrite("eKodyPoskytovatel_id")) && value != DBGuid.AccessDeny && !eKodyPoskytovatel_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/eKodyPoskytovatel_id)");
                }
                if (IsAccessWrite("eKodyPoskytovatel_id"))
                {
                    eKodyPoskytovatel_id = value;
                }
            }
            get
            {
                if (IsAccessRead("eKodyPoskytovatel_id")) return eKodyPoskytovatel_id; else return DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// Read-only: no setter exists, and the save method never writes this column, so the value
        /// comes only from loading.
        /// </summary>
        public DBInt UnqCheckSum
        {
            get
            {
                if (IsAccessRead("unqCheckSum")) return unqCheckSum; else return DBInt.AccessDeny;
            }
        }

    }

    /// <summary>
    /// Follows the same load, save, access-check and static-query scheme as the class above, but
    /// without save-time validation and with two DBDateTime fields.
    /// </summary>
    [Serializable]
    public class cKodyPravniForma : cIsprofinCommunication, IPlatnostOdDo
    {
        private DBString kodPravniForma;
        private DBString popis;
        private DBString seskupeni;
        /// <summary>
        /// Loaded, like every field here, through its string form and a cast to DBDateTime.
        /// </summary>
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        private cKodyPravniForma()
        {
        }

        public cKodyPravniForma(DBGuid sId)
            : base(sId)
        {
        }        

        public override string SQLObjectName
        {
            get { return "_eKodyPravniForma"; }
        }

        public enum Properties
        {
            ID,
            KodPravniForma,
            Popis,
            Seskupeni,
            PlatnostOd,
            PlatnostDo,
        }

        public void SetPropertiesFromDataRow(DataRow dr, params cKodyPravniForma.Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        /// <summary>
        /// Column names must match the data-store object, since each value is looked up by name and
        /// converted through ToString.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            kodPravniForma = (DBString)dr["kodPravniForma"].ToString();
            popis = (DBString)dr["popis"].ToString();
            seskupeni = (DBString)dr["seskupeni"].ToString();
            platnostOd = (DBDateTime)dr["platnostOd"].ToString();
            platnostDo = (DBDateTime)dr["platnostDo"].ToString();
        }

        /// <summary>
        /// Unlike the first class, every field is written back on save. No column here is
        /// read-only.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kodPravniForma"] = kodPravniForma.Value;
            dr["popis"] = popis.Value;
            dr["seskupeni"] = seskupeni.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        public static List<cKodyPravniForma> LoadToList(
            DBGuid sId,
            string _where = null,
            CYVETODataProviderParameters _addp = null)
        {
            // Creates a temporary instance to reach the inherited generic loader for this object
            // name.
            return new cKodyPravniForma(sId).LoadToList<cKodyPravniForma>(_where, _addp);
        }

        public static List<cKodyPravniForma> LoadToList(
            DBGuid sId,
            System.Linq.Expressions.Expression<Func<cKodyPravniForma, bool>> expression,
            CYVETODataProviderParameters _addp = null)
        {
            // The filter is translated under the same sId that the load then uses.
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyPravniForma(sId).LoadToList<cKodyPravniForma>(sqlWhere, _addp);
        }

        public static int GetRecordsCount(
            DBGuid sId,
            System.Linq.Expressions.Expression<Func<cKodyPravniForma, bool>> expression,
            CYVETODataProviderParameters parameters = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Counts rows without materialising them. The object name comes from a temporary
            // instance.
            return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr
                (new cKodyPravniForma(sId).SQLObjectName, sId, sqlWhere, parameters);
        }

        public static bool ExistsRecords(
            DBGuid sId,
            System.Linq.Expressions.Expression<Func<cKodyPravniForma, bool>> expression,
            CYVETODataProviderParameters parameters = null)
        {
            // Returns true for any positive count from GetRecordsCount.
            return (GetRecordsCount(sId, expression, parameters) > 0);
        }

        public static cKodyPravniForma GetSingleOrNull(
            DBGuid sId,
            System.Linq.Expressions.Expression<Func<cKodyPravniForma, bool>> expression,
            CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The optional message text is forwarded unchanged.
            return new cKodyPravniForma(sId).GetSingleOrNull<cKodyPravniForma>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cKodyPravniForma GetSingle(
            DBGuid sId,
            System.Linq.Expressions.Expression<Func<cKodyPravniForma, bool>> expression,
            CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Both optional message texts are forwarded unchanged with the translated filter.
            return new cKodyPravniForma(sId).GetSingle<cKodyPravniForma>(
                sqlWhere,
                parameters,
                textProViceZaznamuOnlyMessageBoxException,
                textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Always returns true and reads no state, including neither PlatnostOd nor PlatnostDo.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }

        public DBString KodPravniForma
        {
            set
            {
                // Throws only on an actual change without write access, and a value equal to the
                // sentinel is exempt.
                if ((DBBool)(!IsAccessWrite("kodPravniForma")) && value != DBString.AccessDeny && !kodPravniForma.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPravniForma/kodPravniForma)");
                }
                if (IsAccessWrite("kodPravniForma"))
                {
                    kodPravniForma = value;
                }
            }
            get
            {
                if (IsAccessRead("kodPravniForma")) return kodPravniForma; else return DBString.AccessDeny;
            }
        }

        public DBString Popis
        {
            set
            {
                // Uses the same guarded write, keyed to the "popis" column.
                if ((DBBool)(!IsAccessWrite("popis")) && value != DBString.AccessDeny && !popis.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPravniForma/popis)");
                }
                if (IsAccessWrite("popis"))
                {
                    popis = value;
                }
            }
            get
            {
                if (IsAccessRead("popis")) return popis; else return DBString.AccessDeny;
            }
        }

        public DBString Seskupeni
        {
            set
            {
                // Uses the same guarded write, keyed to the "seskupeni" column.
                if ((DBBool)(!IsAccessWrite("seskupeni")) && value != DBString.AccessDeny && !seskupeni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPravniForma/seskupeni)");
                }
                if (IsAccessWrite("seskupeni"))
                {
                    seskupeni = value;
                }
            }
            get
            {
                if (IsAccessRead("seskupeni")) return seskupeni; else return DBString.AccessDeny;
            }
        }

        public DBDateTime PlatnostOd
        {
            set
            {
                // Uses the same guarded write with DBDateTime.AccessDeny as the exempt sentinel.
                // No ordering between PlatnostOd and PlatnostDo is enforced here.
                if ((DBBool)(!IsAccessWrite("platnostOd")) && value != DBDateTime.AccessDeny && !platnostOd.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPravniForma/platnostOd)");
                }
                if (IsAccessWrite("platnostOd"))
                {
                    platnostOd = value;
                }
            }
            get
            {
                if (IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny;
            }
        }

        public DBDateTime PlatnostDo
        {
            set
            {
                // Uses the same guarded write for the end value. It is not compared with
                // PlatnostOd, so any pair of dates is accepted.
                if ((DBBool)(!IsAccessWrite("platnostDo")) && value != DBDateTime.AccessDeny && !platnostDo.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPravniForma/platnostDo)");
                }
                if (IsAccessWrite("platnostDo"))
                {
                    platnostDo = value;
                }
            }
            get
            {
                // Returns DBDateTime.AccessDeny instead of the stored date when read access is
                // missing.
                if (IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny;
            }
        }

    }

}
