/*
 * Holds one bank account record: account number, main-account flag, note, bank-code and currency
 * ids, and a validity range. Loading and saving are inherited from cIsprofinCommunication. Every
 * public property checks per-column read or write rights, while the two MDA fill methods move data
 * between a DataRow and the private fields directly. The static helpers turn a lambda into an SQL
 * where clause with CYVETOExpressionVisitorForLoadToList.GetSQLWhere and pass it to the base
 * loaders on a temporary instance built from the session id. Saving requires an account of at
 * least two characters, and a main account cannot be hard-deleted.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.Sys.SQLUtils;

using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class cBankovniUcet : cIsprofinCommunication, IPlatnostOdDo
    {
        /// <summary>
        /// Member names match the private fields and DataRow columns, so SetPropertiesFromDataRow
        /// can use them to pick which columns to copy.
        /// </summary>
        public enum Properties
        {
            ID,
            Ucet,
            HlavniUcet,
            Poznamka,
            EKodyBanky_id,
            CMena_id,
            PlatnostOd,
            PlatnostDo
        }

        /// <summary>
        /// The base checks run first, so their errors come before this one. For example, an account
        /// "5" has length 1 and throws, while "51" passes.
        /// </summary>
        public override void CheckBeforeSave()
        {
            base.CheckBeforeSave();
            if (Ucet.Length < 2)
                throw new CYVETOFramework.Exceptions.OnlyMessageBoxException("Nesprávně zadaný bankovní účet.\nBankovní účet musí mít délku minimálně dva znaky.");
        }

        #region ServerHardDelete

        public override void ServerHardDelete(string guid)
        {

            // The transaction is opened before the main-account test, so that refusal also goes
            // through the catch, which rolls back and rethrows the original exception unchanged.
            BeginTransaction();
            try
            {
                if (HlavniUcet)
                    throw new Exception("Nelze smazat hlavní bankovní účet.");

                base.ServerHardDelete(guid);

                CommitTransaction();
            }
            catch
            {
                RollbackTransaction();
                throw;
            }

        }

        #endregion

        #region propertyes

        /// <summary>
        /// Private fields are read and written without rights checks by the load and save fill
        /// methods below.
        /// </summary>
        private DBString ucet;
        public DBString Ucet
        {
            set
            {
                // This throws only when writing is denied, the value is not the AccessDeny
                // sentinel, and it differs from the stored value. So writing back an unchanged
                // value, or the sentinel a denied read returned, passes silently.
                if ((!IsAccessWrite("ucet")) && (value != DBString.AccessDeny) && (!ucet.Equals(value)))
                    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/ucet)");

                // This is checked again so the silent cases above leave the stored value as it is.
                if (IsAccessWrite("ucet"))
                    ucet = value;
            }
            // When read rights are missing, the getter returns the sentinel instead of the data,
            // and the setter accepts that sentinel without error.
            get { if (IsAccessRead("ucet")) return ucet; else return DBString.AccessDeny; }
        }

        /// <summary>
        /// A new record defaults to not being the main account. The other fields start at their
        /// type's default.
        /// </summary>
        private DBBool hlavniUcet = (DBBool)false;
        public DBBool HlavniUcet
        {
            set
            {
                // The same guard and silent-ignore rules as Ucet apply to this and each property
                // below, each checked against its own column name.
                if ((!IsAccessWrite("hlavniUcet")) && (value != DBBool.AccessDeny) && (!hlavniUcet.Equals(value)))
                    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/hlavniUcet)");

                if (IsAccessWrite("hlavniUcet"))
                    hlavniUcet = value;
            }
            get { if (IsAccessRead("hlavniUcet")) return hlavniUcet; else return DBBool.AccessDeny; }
        }

        private DBString poznamka;
        public DBString Poznamka
        {
            set
            {
                if ((!IsAccessWrite("poznamka")) && (value != DBString.AccessDeny) && (!poznamka.Equals(value)))
                    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/poznamka)");

                if (IsAccessWrite("poznamka"))
                    poznamka = value;
            }
            get { if (IsAccessRead("poznamka")) return poznamka; else return DBString.AccessDeny; }
        }

        private DBGuid eKodyBanky_id;
        public DBGuid EKodyBanky_id
        {
            set
            {
                if ((!IsAccessWrite("eKodyBanky_id")) && (value != DBGuid.AccessDeny) && (!eKodyBanky_id.Equals(value)))
                    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/eKodyBanky_id)");

                if (IsAccessWrite("eKodyBanky_id"))
                    eKodyBanky_id = value;
            }
            get { if (IsAccessRead("eKodyBanky_id")) return eKodyBanky_id; else return DBGuid.AccessDeny; }
        }

        private DBGuid cMena_id;
        public DBGuid CMena_id
        {
            set
            {
                if ((!IsAccessWrite("cMena_id")) && (value != DBGuid.AccessDeny) && (!cMena_id.Equals(value)))
                    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/cMena_id)");

                if (IsAccessWrite("cMena_id"))
                    cMena_id = value;
            }
            get { if (IsAccessRead("cMena_id")) return cMena_id; else return DBGuid.AccessDeny; }
        }
        private DBDateTime platnostOd;
        public DBDateTime PlatnostOd
        {
            set
            {
                if ((!IsAccessWrite("platnostOd")) && (value != DBDateTime.AccessDeny) && (!platnostOd.Equals(value)))
                    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/platnostOd)");

                if (IsAccessWrite("platnostOd"))
                    platnostOd = value;
            }
            get { if (IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny; }
        }
        private DBDateTime platnostDo;
        public DBDateTime PlatnostDo
        {
            set
            {
                if ((!IsAccessWrite("platnostDo")) && (value != DBDateTime.AccessDeny) && (!platnostDo.Equals(value)))
                    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/platnostDo)");

                if (IsAccessWrite("platnostDo"))
                    platnostDo = value;
            }
            get { if (IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny; }
        }
        #endregion


        #region constructor
        /// <summary>
        /// Being private, it forces outside code to supply a session id through the public
        /// constructor.
        /// </summary>
        private cBankovniUcet() { }
        public cBankovniUcet(DBGuid sId) : base(sId) { }
        #endregion

        #region SQLObjectName + SetPropertiesFromDataRow + FillPropertiesFromDataRowAfterLoadMDA + FillDataRowFromPropertiesBeforeSaveMDA + JeToModelovanyObjekt
        /// <summary>
        /// The base loaders and GetRecordsCount use this name as the data source to query.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_eBankovniUcet"; }
        }

        /// <summary>
        /// Only the listed columns are copied. The base generic method maps each enum member to its
        /// column.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }


        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column goes through ToString, which turns DBNull into an empty string, and is
            // then parsed by the target type's explicit conversion. Assigning the fields skips the
            // access checks.
            ucet = (DBString)dr["ucet"].ToString();
            hlavniUcet = (DBBool)dr["hlavniUcet"].ToString();
            poznamka = (DBString)dr["poznamka"].ToString();
            eKodyBanky_id = (DBGuid)dr["eKodyBanky_id"].ToString();
            cMena_id = (DBGuid)dr["cMena_id"].ToString();
            platnostOd = (DBDateTime)dr["platnostOd"].ToString();
            platnostDo = (DBDateTime)dr["platnostDo"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // The stored field values are saved, including ones the current user cannot read
            // through the getters.
            dr["ucet"] = ucet.Value;
            dr["hlavniUcet"] = hlavniUcet.Value;
            dr["poznamka"] = poznamka.Value;
            dr["eKodyBanky_id"] = eKodyBanky_id.Value;
            dr["cMena_id"] = cMena_id.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        #endregion

        #region MDA Load

        /// <summary>
        /// This hides the base method. The temporary instance only supplies the session id and
        /// object type to the generic loader.
        /// </summary>
        public static new List<cBankovniUcet> LoadToList(DBGuid sId, string _where = null, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cBankovniUcet(sId).LoadToList<cBankovniUcet>(_where, _addp);
        }

        public static new List<cBankovniUcet> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cBankovniUcet, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The session id goes to the expression visitor as well as to the loader.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return LoadToList(sId, _where, _addp);
        }

        /// <summary>
        /// Counts matching rows with a select-count against SQLObjectName, without loading any
        /// records.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cBankovniUcet, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cBankovniUcet(sId).SQLObjectName, sId, _where, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cBankovniUcet, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Any positive count gives true. Zero matches gives false.
            return (GetRecordsCount(sId, expression, parameters) > 0);
        }

        public static cBankovniUcet GetSingleOrNull(DBGuid sId, Expression<Func<cBankovniUcet, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Both optional arguments are forwarded unchanged to the base generic method.
            return new cBankovniUcet(sId).GetSingleOrNull<cBankovniUcet>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cBankovniUcet GetSingle(DBGuid sId, Expression<Func<cBankovniUcet, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // This differs from GetSingleOrNull by also forwarding a text parameter for the
            // no-match case.
            return new cBankovniUcet(sId).GetSingle<cBankovniUcet>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Returns true without looking at any state.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }
        #endregion
    }
}
