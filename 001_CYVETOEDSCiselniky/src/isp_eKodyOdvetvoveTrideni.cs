/*
 * Maps rows of the isp_eKodyOdvetvoveTrideni database object to a typed record and back, and
 * offers static queries over that object. Loading reads each column through
 * FillPropertiesFromDataRowAfterLoadMDA, and saving writes the fields back through
 * FillDataRowFromPropertiesBeforeSaveMDA. The static helpers build a throwaway instance with the
 * caller's sId only to reach the generic loaders of SmallHistoricObject. Lambda filters are first
 * turned into SQL WHERE text, and every public property is guarded by per-column read and write
 * checks from the base class.
 */
namespace CYVETO.EDS.Ciselniky
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq.Expressions;

    using CYVETO.CYVETOFramework;
    using CYVETO.CYVETOFramework.Exceptions;
    using static CYVETO.CYVETOFramework.CYVETODataCommunication;


/// <summary>
/// Vlastní tabulka, která slouží k registraci odvětví.
/// </summary>
    [Serializable()]
    public class isp_eKodyOdvetvoveTrideni : SmallHistoricObject, IPlatnostOdDo
    {
        /// <summary>
        /// Backing fields hold the DB wrapper types, so reads and writes go through the
        /// access-checked properties below, not through these fields directly.
        /// </summary>
        private DBString kodOdvetvi;
        private DBString nazevOdvetvi;
        private DBInt uroven;
        private DBInt rok;
        private DBGuid eKodyOdvetvoveTrideni_id;
        private DBGuid eKodySystemovyRok_id;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        private DBGuid cUcetniRok_id;

        /// <summary>
        /// Not reachable from outside the class; every instance created by the static helpers here
        /// goes through the sId constructor instead.
        /// </summary>
        private isp_eKodyOdvetvoveTrideni()
        { }

        public isp_eKodyOdvetvoveTrideni(DBGuid sId)
            : base(sId) 
        { }


        /// <summary>
        /// The name returned here is also passed as the object name to the row-count query in
        /// GetRecordsCount, so it must match the stored table or view.
        /// </summary>
        public override string SQLObjectName 
        {
            get { return "isp_eKodyOdvetvoveTrideni"; }
        }

        /// <summary>
        /// Forwards to the generic base overload, with the Properties enum selecting which columns
        /// of the row are copied.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet) 
        {
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Each column is taken through its string form and then explicitly cast, so the DB wrapper
        /// types' string conversions decide how every value is parsed. Column names must match the
        /// stored object exactly, or the DataRow indexer throws.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr) 
        {
            this.kodOdvetvi = (DBString)dr["kodOdvetvi"].ToString();
            this.nazevOdvetvi = (DBString)dr["nazevOdvetvi"].ToString();
            this.uroven = (DBInt)dr["uroven"].ToString();
            this.rok = (DBInt)dr["rok"].ToString();
            this.eKodyOdvetvoveTrideni_id = (DBGuid)dr["eKodyOdvetvoveTrideni_id"].ToString();
            this.eKodySystemovyRok_id = (DBGuid)dr["eKodySystemovyRok_id"].ToString();
            this.platnostOd = (DBDateTime)dr["platnostOd"].ToString();
            this.platnostDo = (DBDateTime)dr["platnostDo"].ToString();
            this.cUcetniRok_id = (DBGuid)dr["cUcetniRok_id"].ToString();
        }

        /// <summary>
        /// Reads .Value from every field, so each field must already be loaded or assigned before a
        /// save. The columns written here are the same nine that are read on load.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr) 
        {
            dr["kodOdvetvi"] = this.kodOdvetvi.Value;
            dr["nazevOdvetvi"] = this.nazevOdvetvi.Value;
            dr["uroven"] = this.uroven.Value;
            dr["rok"] = this.rok.Value;
            dr["eKodyOdvetvoveTrideni_id"] = this.eKodyOdvetvoveTrideni_id.Value;
            dr["eKodySystemovyRok_id"] = this.eKodySystemovyRok_id.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;
            dr["cUcetniRok_id"] = this.cUcetniRok_id.Value;
        }



        public override bool JeToModelovanyObjekt
        { 
            get { return true; }
        }


        #region Load and Edit methody pro praci se SmallBaseObject a DataTable

        /// <summary>
        /// The where text goes to the base loader unchanged; a null _where is passed through as is.
        /// </summary>
        public static List<isp_eKodyOdvetvoveTrideni> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new isp_eKodyOdvetvoveTrideni(sId).LoadToList<isp_eKodyOdvetvoveTrideni>(_where, _addp, null);
        }

        /// <summary>
        /// Builds the list from rows the caller already holds, with no query of its own.
        /// </summary>
        public static List<isp_eKodyOdvetvoveTrideni> LoadToList(DBGuid sId, DataTable dataTable)
        {
            return new isp_eKodyOdvetvoveTrideni(sId).LoadToList<isp_eKodyOdvetvoveTrideni>(dataTable);
        }

        /// <summary>
        /// The lambda is turned into SQL text before loading. Only expressions that
        /// CYVETOExpressionVisitorForLoadToList can translate may be used here.
        /// </summary>
        public static List<isp_eKodyOdvetvoveTrideni> LoadToList(DBGuid sId, Expression<Func<isp_eKodyOdvetvoveTrideni, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The lambda is translated in the context of sId before the query runs.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new isp_eKodyOdvetvoveTrideni(sId).LoadToList<isp_eKodyOdvetvoveTrideni>(_where, _addp, null);
        }

        /// <summary>
        /// Uses the same translation as LoadToList, so a lambda accepted there yields a matching
        /// count here.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<isp_eKodyOdvetvoveTrideni, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new isp_eKodyOdvetvoveTrideni(sId).SQLObjectName, sId, _where, parameters);
        }

        /// <summary>
        /// Runs the full count query and reports whether it is above zero; a count of 0 gives
        /// false.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<isp_eKodyOdvetvoveTrideni, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return isp_eKodyOdvetvoveTrideni.GetRecordsCount(sId, expression, parameters) > 0;
        }


        /// <summary>
        /// Pokud je nalezeno více záznamů, tak je vyhozena obousměrná výjimka s textem parametru textProViceZaznamuOnlyMessageBoxException;
        /// </summary>
        public static isp_eKodyOdvetvoveTrideni GetSingleOrNull(DBGuid sId, Expression<Func<isp_eKodyOdvetvoveTrideni, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Translation happens before the base lookup, so an expression the visitor cannot
            // handle fails before any query is sent.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new isp_eKodyOdvetvoveTrideni(sId).GetSingleOrNull<isp_eKodyOdvetvoveTrideni>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Pokud není nalezen záznam, tak je vyhozena obousměrná výjimka s textem parametru textProNullOnlyMessageBoxException;
        /// Pokud je nalezeno více záznamů, tak je vyhozena obousměrná výjimka s textem parametru textProViceZaznamuOnlyMessageBoxException;
        /// </summary>
        public static isp_eKodyOdvetvoveTrideni GetSingle(DBGuid sId, Expression<Func<isp_eKodyOdvetvoveTrideni, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Both message texts are optional and are forwarded unchanged to the base GetSingle.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new isp_eKodyOdvetvoveTrideni(sId).GetSingle<isp_eKodyOdvetvoveTrideni>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion


        /// <summary>
        /// Returns true unconditionally, whatever the record's values.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }





        /// <summary>
        /// Setter rules, shared by every property below: with no write right, assigning a value
        /// that differs from the current one and is not the AccessDeny sentinel throws
        /// OnlyInformationException. Assigning AccessDeny, or the value already held, is silently
        /// ignored. With the write right the value is stored, even when it is AccessDeny.
        /// </summary>
        public DBString KodOdvetvi { 
            set { if ((DBBool)!this.IsAccessWrite("kodOdvetvi") && value != (DBString)DBString.AccessDeny && (DBBool)!kodOdvetvi.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/kodOdvetvi)"); } 
            if (this.IsAccessWrite("kodOdvetvi")) { kodOdvetvi = value; } 
            }
            // Without the read right the caller gets the AccessDeny sentinel instead of the stored
            // value. That sentinel can be written back through the setter without the write right
            // and is simply dropped, so read-then-write round trips do not throw.
            get { 
            if (this.IsAccessRead("kodOdvetvi"))  return kodOdvetvi;
                return (DBString)DBString.AccessDeny; 
            }
        }
        public DBString NazevOdvetvi { 
            set { if ((DBBool)!this.IsAccessWrite("nazevOdvetvi") && value != (DBString)DBString.AccessDeny && (DBBool)!nazevOdvetvi.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/nazevOdvetvi)"); } 
            if (this.IsAccessWrite("nazevOdvetvi")) { nazevOdvetvi = value; } 
            }
            get { 
            if (this.IsAccessRead("nazevOdvetvi"))  return nazevOdvetvi;
                return (DBString)DBString.AccessDeny; 
            }
        }
        public DBInt Uroven { 
            set { if ((DBBool)!this.IsAccessWrite("uroven") && value != (DBInt)DBInt.AccessDeny && (DBBool)!uroven.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/uroven)"); } 
            if (this.IsAccessWrite("uroven")) { uroven = value; } 
            }
            get { 
            if (this.IsAccessRead("uroven"))  return uroven;
                return (DBInt)DBInt.AccessDeny; 
            }
        }
        /// <summary>
        /// Example: a caller without write access sets Rok to 2020 while the field holds 2020; the
        /// Equals check stops the exception and nothing is assigned. Setting 2021 instead would
        /// throw.
        /// </summary>
        public DBInt Rok { 
            set { if ((DBBool)!this.IsAccessWrite("rok") && value != (DBInt)DBInt.AccessDeny && (DBBool)!rok.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/rok)"); } 
            if (this.IsAccessWrite("rok")) { rok = value; } 
            }
            get { 
            if (this.IsAccessRead("rok"))  return rok;
                return (DBInt)DBInt.AccessDeny; 
            }
        }
        /// <summary>
        /// Access checks use the lower-case column name string, so renaming a column means updating
        /// both checks and the exception text.
        /// </summary>
        public DBGuid EKodyOdvetvoveTrideni_id { 
            set { if ((DBBool)!this.IsAccessWrite("eKodyOdvetvoveTrideni_id") && value != (DBGuid)DBGuid.AccessDeny && (DBBool)!eKodyOdvetvoveTrideni_id.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/eKodyOdvetvoveTrideni_id)"); } 
            if (this.IsAccessWrite("eKodyOdvetvoveTrideni_id")) { eKodyOdvetvoveTrideni_id = value; } 
            }
            get { 
            if (this.IsAccessRead("eKodyOdvetvoveTrideni_id"))  return eKodyOdvetvoveTrideni_id;
                return (DBGuid)DBGuid.AccessDeny; 
            }
        }
        public DBGuid EKodySystemovyRok_id { 
            set { if ((DBBool)!this.IsAccessWrite("eKodySystemovyRok_id") && value != (DBGuid)DBGuid.AccessDeny && (DBBool)!eKodySystemovyRok_id.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/eKodySystemovyRok_id)"); } 
            if (this.IsAccessWrite("eKodySystemovyRok_id")) { eKodySystemovyRok_id = value; } 
            }
            get { 
            if (this.IsAccessRead("eKodySystemovyRok_id"))  return eKodySystemovyRok_id;
                return (DBGuid)DBGuid.AccessDeny; 
            }
        }
        /// <summary>
        /// The validity start and end are stored as given; nothing here checks their order.
        /// </summary>
        public DBDateTime PlatnostOd { 
            set { if ((DBBool)!this.IsAccessWrite("platnostOd") && value != (DBDateTime)DBDateTime.AccessDeny && (DBBool)!platnostOd.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/platnostOd)"); } 
            if (this.IsAccessWrite("platnostOd")) { platnostOd = value; } 
            }
            get { 
            if (this.IsAccessRead("platnostOd"))  return platnostOd;
                return (DBDateTime)DBDateTime.AccessDeny; 
            }
        }
        public DBDateTime PlatnostDo { 
            set { if ((DBBool)!this.IsAccessWrite("platnostDo") && value != (DBDateTime)DBDateTime.AccessDeny && (DBBool)!platnostDo.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/platnostDo)"); } 
            if (this.IsAccessWrite("platnostDo")) { platnostDo = value; } 
            }
            get { 
            if (this.IsAccessRead("platnostDo"))  return platnostDo;
                return (DBDateTime)DBDateTime.AccessDeny; 
            }
        }
        public DBGuid CUcetniRok_id { 
            set { if ((DBBool)!this.IsAccessWrite("cUcetniRok_id") && value != (DBGuid)DBGuid.AccessDeny && (DBBool)!cUcetniRok_id.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/cUcetniRok_id)"); } 
            if (this.IsAccessWrite("cUcetniRok_id")) { cUcetniRok_id = value; } 
            }
            get { 
            if (this.IsAccessRead("cUcetniRok_id"))  return cUcetniRok_id;
                return (DBGuid)DBGuid.AccessDeny; 
            }
        }

        /// <summary>
        /// Names the columns for SetPropertiesFromDataRow. ID is fixed at 0, so the others follow
        /// as KodOdvetvi = 1 through PlatnostDo = 8.
        /// </summary>
        public enum Properties
        {
            ID = 0,
            KodOdvetvi,
            NazevOdvetvi,
            Uroven,
            Rok,
            EKodyOdvetvoveTrideni_id,
            EKodySystemovyRok_id,
            PlatnostOd,
            PlatnostDo,
        }

    }
}
