using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable()]
    public class cKodySKP : cIsprofinCommunication, IPlatnostOdDo, ITreeParent
    {
        private DBString klasifikace;
        private DBString kod;
        private DBString nazev;
        private DBInt uroven;
        private DBGuid eKodySKP_id;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        public override void CheckBeforeSave()
        {
            // Base checks run first, so their exceptions take precedence over the parent validity
            // check.
            base.CheckBeforeSave();
            // The validity check runs only when a parent code is set. A root code can have any
            // validity period.
            if (!eKodySKP_id.IsNull)
            {
                //validace platnosti jenom pokud je nadřazený kód != null 
                cKodySKP kodSKP = new cKodySKP(SessionId); 
                // The parent is loaded fresh under the same session. Its stored validity is what
                // gets compared, not any unsaved changes to the parent made elsewhere.
                kodSKP = (cKodySKP)kodSKP.ClientLoad(eKodySKP_id.ToString());
                DBDateTime platnostODadresare = kodSKP.PlatnostOd;
                if(platnostODadresare.IsNull)
                    platnostODadresare = DateTime.MinValue;
                DBDateTime platnostDOadresare = kodSKP.PlatnostDo;
                if(platnostDOadresare.IsNull)
                    platnostDOadresare = DateTime.MaxValue;
                // The child's bounds are read through the public getters. This means the
                // read-access rules for platnostOd and platnostDo apply here too.
                DBDateTime platnostOdSkp = this.PlatnostOd;
                if(platnostOdSkp.IsNull)
                     platnostOdSkp = DateTime.MinValue;
                DBDateTime platnostDoSkp = this.PlatnostDo;
                if(platnostDoSkp.IsNull)
                     platnostDoSkp = DateTime.MaxValue;
                // A missing bound on either side counts as open, so nulls become DateTime.MinValue
                // or MaxValue before comparing. For example, a parent valid from 2010-01-01 with
                // no end accepts a child from 2012-05-01 with no end, because MaxValue < MaxValue
                // is false. A child with no start is rejected, because the parent's start is later
                // than MinValue.
                if (platnostODadresare > platnostOdSkp || platnostDOadresare < platnostDoSkp)
                {
                    // The message reports the parent's raw stored bounds, so a null bound shows up
                    // empty rather than as MinValue or MaxValue.
                    throw new OnlyMessageBoxException(String.Format("Platnost kódu {0} neodpovídá platnosti nadřízeného záznamu {1} {2} - {3} .", this.kod.ToString(), kodSKP.kod.ToString(), kodSKP.platnostOd, kodSKP.platnostDo));
                }
            }
        }

        /// <summary>
        /// The parameterless constructor is private. Code outside the class must supply a session
        /// id.
        /// </summary>
        private cKodySKP() : base() { }
        public cKodySKP(DBGuid sId) : base(sId) { }

        public override string SQLObjectName
        {
            // Loads and counts read from this object name.
            get { return "_eKodySKP"; }
        }

        /// <summary>
        /// These names are passed to the generic SetPropertiesFromDataRow to select which
        /// properties to fill. Renaming a member affects callers that pass it.
        /// </summary>
        public enum Properties
        {
            ID,
            Klasifikace, 
            Kod, 
            Nazev, 
            Uroven, 
            EKodySKP_id, 
            PlatnostOd, 
            PlatnostDo 
        }

        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Every column is converted through its string form into the DB wrapper types. A
            // DBNull column yields an empty string here, and the wrappers are expected to read
            // that as null.
            klasifikace = dr["klasifikace"].ToString(); 
            kod = dr["kod"].ToString(); 
            nazev = dr["nazev"].ToString(); 
            uroven = dr["uroven"].ToString(); 
            eKodySKP_id = dr["eKodySKP_id"].ToString(); 
            platnostOd = dr["platnostOd"].ToString(); 
            platnostDo = dr["platnostDo"].ToString(); 
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // The row is filled from the fields directly, bypassing access checks. Values hidden
            // from the reader are still saved unchanged.
            dr["klasifikace"] = klasifikace.Value;
            dr["kod"] = kod.Value;
            dr["nazev"] = nazev.Value;
            dr["uroven"] = uroven.Value;
            dr["eKodySKP_id"] = eKodySKP_id.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        // Statické metody

        ///<summary>
        ///Funkce vrací List načtených objektů.
        ///</summary>
        ///<param name="sId">
        ///Identifikátor Session na serveru nezbytný pro načítání dat.
        ///</param>
        ///<param name="_where">
        ///Parametr nahrazující klauzuli WHERE v SQL.
        ///</param>
        ///<param name="_addp">
        ///Přídavné parametry pro CYVETODataProvider (typicky TOP).
        ///</param>
        public static List<cKodySKP> LoadToList(DBGuid sId, string _where = null, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cKodySKP(sId).LoadToList<cKodySKP>(_where, _addp);
        }
        ///<summary>
        ///Funkce vrací List načtených objektů.
        ///</summary>
        ///<param name="sId">
        ///Identifikátor Session na serveru nezbytný pro načítání dat.
        ///</param>
        ///<param name="expression">
        ///Parametr nahrazující klauzuli WHERE v SQL.
        ///</param>
        ///<param name="_addp">
        ///Přídavné parametry pro CYVETODataProvider (typicky TOP).
        ///</param>
        public static List<cKodySKP> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodySKP, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The expression is translated to a SQL WHERE string under the given session. Only
            // constructs the visitor supports can be used in it.
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodySKP(sId).LoadToList<cKodySKP>(_where, _addp);
        }
        #region ExpressionLinq - CYVETO
        ///<summary>
        ///Vrací počet načítaných záznamů.
        ///</summary>
        ///<param name="sId">
        ///Identifikátor Session na serveru nezbytný pro načítání dat.
        ///</param>
        ///<param name="expression">
        ///Parametr nahrazující klauzuli WHERE v SQL.
        ///</param>
        ///<param name="parameters">
        ///Přídavné parametry pro CYVETODataProvider (typicky TOP).
        ///</param>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodySKP, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The count is taken against the same view that loading uses, so counts and loaded
            // lists see the same rows.
            return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodySKP(sId).SQLObjectName, sId, _where, parameters);
        }
        ///<summary>
        ///Vrací true pokud existuje minimálně 1 záznam.
        ///</summary>
        ///<param name="sId">
        ///Identifikátor Session na serveru nezbytný pro načítání dat.
        ///</param>
        ///<param name="expression">
        ///Parametr nahrazující klauzuli WHERE v SQL.
        ///</param>
        ///<param name="parameters">
        ///Přídavné parametry pro CYVETODataProvider (typicky TOP).
        ///</param>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodySKP, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // This runs a full count rather than a limited probe. On large filters it costs the
            // same as GetRecordsCount.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        ///<summary>
        ///Vrací načtený objekt se zadaným id (může vrátit null).
        ///</summary>
        ///<param name="sId">
        ///Identifikátor Session na serveru nezbytný pro načítání dat.
        ///</param>
        ///<param name="expression">
        ///Parametr nahrazující klauzuli WHERE v SQL.
        ///</param>
        ///<param name="parameters">
        ///Přídavné parametry pro CYVETODataProvider (typicky TOP).
        ///</param>
        ///<param name="textProViceZaznamuOnlyMessageBoxException">
        ///Text zprávy OnlyMessageBoxException v pripade vice zaznamu. 
        ///</param>
        public static cKodySKP GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodySKP, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodySKP(sId).GetSingleOrNull<cKodySKP>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        ///<summary>
        ///Vrací načtený objekt se zadaným id (nikdy nevrací null).
        ///</summary>
        ///<param name="sId">
        ///Identifikátor Session na serveru nezbytný pro načítání dat.
        ///</param>
        ///<param name="expression">
        ///Parametr nahrazující klauzuli WHERE v SQL.
        ///</param>
        ///<param name="parameters">
        ///Přídavné parametry pro CYVETODataProvider (typicky TOP).
        ///</param>
        ///<param name="textProViceZaznamuOnlyMessageBoxException">
        ///Text zprávy OnlyMessageBoxException v pripade vice zaznamu. 
        ///</param>
        ///<param name="textProNullOnlyMessageBoxException">
        ///Text zprávy OnlyMessageBoxException v pripade null. 
        ///</param>
        public static cKodySKP GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodySKP, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodySKP(sId).GetSingle<cKodySKP>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion //ExpressionLinq - CYVETO

        public bool CYVETOExpressionIsAktual()
        {
            // This always reports the record as current. It never filters by the validity period.
            return true;
        }
        #region ITreeParent Members

        public virtual string ParentID
        {
            // ParentID reads the field directly, so the tree structure works even when the caller
            // lacks the read right on eKodySKP_id.
            get { return eKodySKP_id.ToString(); }
        }

        #endregion

        #region Vlastnosti

        public DBString Klasifikace
        {
            set
            {
                // The setter throws only when all three hold: there is no write right, the value
                // is not the AccessDeny marker, and it differs from the current value. Writing
                // back the same value or the AccessDeny marker without rights is silently ignored.
                // This lets a value read under restricted rights be round-tripped without error.
                if ((DBBool)!IsAccessWrite("klasifikace") && value != (DBString)DBString.AccessDeny && (DBBool)!klasifikace.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/klasifikace)");
                if (IsAccessWrite("klasifikace"))
                    klasifikace = value;
            }
            get
            {
                // Without the read right, the getter returns the AccessDeny marker instead of the
                // stored value. Callers must not treat that marker as real data.
                if (IsAccessRead("klasifikace")) return klasifikace; else return (DBString)DBString.AccessDeny;
            }
        }

        public DBString Kod
        {
            set
            {
                if ((DBBool)!IsAccessWrite("kod") && value != (DBString)DBString.AccessDeny && (DBBool)!kod.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/kod)");
                if (IsAccessWrite("kod"))
                    kod = value;
            }
            get
            {
                if (IsAccessRead("kod")) return kod; else return (DBString)DBString.AccessDeny;
            }
        }

        public DBString Nazev
        {
            set
            {
                if ((DBBool)!IsAccessWrite("nazev") && value != (DBString)DBString.AccessDeny && (DBBool)!nazev.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/nazev)");
                if (IsAccessWrite("nazev"))
                    nazev = value;
            }
            get
            {
                if (IsAccessRead("nazev")) return nazev; else return (DBString)DBString.AccessDeny;
            }
        }

        public DBInt Uroven
        {
            set
            {
                if ((DBBool)!IsAccessWrite("uroven") && value != (DBInt)DBInt.AccessDeny && (DBBool)!uroven.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/uroven)");
                if (IsAccessWrite("uroven"))
                    uroven = value;
            }
            get
            {
                if (IsAccessRead("uroven")) return uroven; else return (DBInt)DBInt.AccessDeny;
            }
        }

        public DBGuid EKodySKP_id
        {
            set
            {
                if ((DBBool)!IsAccessWrite("eKodySKP_id") && value != (DBGuid)DBGuid.AccessDeny && (DBBool)!eKodySKP_id.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/eKodySKP_id)");
                if (IsAccessWrite("eKodySKP_id"))
                    eKodySKP_id = value;
            }
            get
            {
                if (IsAccessRead("eKodySKP_id")) return eKodySKP_id; else return (DBGuid)DBGuid.AccessDeny;
            }
        }

        public DBDateTime PlatnostOd
        {
            set
            {
                if ((DBBool)!IsAccessWrite("platnostOd") && value != (DBDateTime)DBDateTime.AccessDeny && (DBBool)!platnostOd.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/platnostOd)");
                if (IsAccessWrite("platnostOd"))
                    platnostOd = value;
            }
            get
            {
                if (IsAccessRead("platnostOd")) return platnostOd; else return (DBDateTime)DBDateTime.AccessDeny;
            }
        }

        public DBDateTime PlatnostDo
        {
            set
            {
                if ((DBBool)!IsAccessWrite("platnostDo") && value != (DBDateTime)DBDateTime.AccessDeny && (DBBool)!platnostDo.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySKP/platnostDo)");
                if (IsAccessWrite("platnostDo"))
                    platnostDo = value;
            }
            get
            {
                if (IsAccessRead("platnostDo")) return platnostDo; else return (DBDateTime)DBDateTime.AccessDeny;
            }
        }

        #endregion
    }
}
